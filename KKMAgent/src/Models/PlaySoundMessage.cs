/*
 * Plain data holder of two settable strings, Type and FileName.
 */
using System;

namespace KKMAgent.Models
{
    public class PlaySoundMessage
    {
        public string Type { get; set; }
        public string FileName { get; set; }
    }
}
