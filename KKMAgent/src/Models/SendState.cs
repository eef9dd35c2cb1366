/*
 * Result of SendMessage: sent, empty message refused, or socket unusable.
 */
namespace KKMAgent.Models {
    public enum SendState
    {
        Success,
        Object,
        Connection
    }
}
