namespace KKMAgent.KKMService {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class KKMServiceClient : System.ServiceModel.ClientBase<IKKMService>, IKKMService {
        /// <remarks/>
        public event System.EventHandler<AddTaskCompletedEventArgs> AddTaskCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDepartmentCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateSessionSettingsCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CancelTaskCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateTaskAmountCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetTaskPausedCompleted;

        /// <remarks/>
        public event System.EventHandler<IsAllowPrintCompletedEventArgs> IsAllowPrintCompleted;

        /// <remarks/>
        public event System.EventHandler<SetZalCheckPrintedCompletedEventArgs> SetZalCheckPrintedCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ConfirmCheckCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveZReportCompleted;
        
        /// <remarks/>
        public KKMServiceClient() {
        }
        
        /// <remarks/>
        public KKMServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public KKMServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public KKMServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public KKMServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        private System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate onBeginAddTaskDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate onEndAddTaskDelegate;

        private System.Threading.SendOrPostCallback onAddTaskCompletedDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate onBeginUpdateDepartmentDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate onEndUpdateDepartmentDelegate;

        private System.Threading.SendOrPostCallback onUpdateDepartmentCompletedDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate onBeginUpdateSessionSettingsDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate onEndUpdateSessionSettingsDelegate;

        private System.Threading.SendOrPostCallback onUpdateSessionSettingsCompletedDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate onBeginCancelTaskDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate onEndCancelTaskDelegate;

        private System.Threading.SendOrPostCallback onCancelTaskCompletedDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate onBeginUpdateTaskAmountDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate onEndUpdateTaskAmountDelegate;

        private System.Threading.SendOrPostCallback onUpdateTaskAmountCompletedDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate onBeginSetTaskPausedDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate onEndSetTaskPausedDelegate;

        private System.Threading.SendOrPostCallback onSetTaskPausedCompletedDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate onBeginIsAllowPrintDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate onEndIsAllowPrintDelegate;

        private System.Threading.SendOrPostCallback onIsAllowPrintCompletedDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate onBeginSetZalCheckPrintedDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate onEndSetZalCheckPrintedDelegate;

        private System.Threading.SendOrPostCallback onSetZalCheckPrintedCompletedDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate onBeginConfirmCheckDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate onEndConfirmCheckDelegate;

        private System.Threading.SendOrPostCallback onConfirmCheckCompletedDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate onBeginSaveZReportDelegate;

        private System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate onEndSaveZReportDelegate;

        private System.Threading.SendOrPostCallback onSaveZReportCompletedDelegate;
        
        /// <remarks/>
        public int AddTask(long departmentId, decimal amount, int hours, System.Nullable<int> type, System.Nullable<int> authorId) {
            return base.Channel.AddTask(departmentId, amount, hours, type, authorId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddTask(long departmentId, decimal amount, int hours, System.Nullable<int> type, System.Nullable<int> authorId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddTask(departmentId, amount, hours, type, authorId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndAddTask(System.IAsyncResult result) {
            return base.Channel.EndAddTask(result);
        }
        
        private System.IAsyncResult OnBeginAddTask(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long departmentId = ((long)(inValues[0]));
            decimal amount = ((decimal)(inValues[1]));
            int hours = ((int)(inValues[2]));
            System.Nullable<int> type = ((System.Nullable<int>)(inValues[3]));
            System.Nullable<int> authorId = ((System.Nullable<int>)(inValues[4]));
            return this.BeginAddTask(departmentId, amount, hours, type, authorId, callback, asyncState);
        }
        
        private object[] OnEndAddTask(System.IAsyncResult result) {
            int retVal = this.EndAddTask(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddTaskCompleted(object state) {
            if ((this.AddTaskCompleted != null)) {
                System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddTaskCompleted(this, new AddTaskCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddTaskAsync(long departmentId, decimal amount, int hours, System.Nullable<int> type, System.Nullable<int> authorId) {
            this.AddTaskAsync(departmentId, amount, hours, type, authorId, null);
        }
        
        /// <remarks/>
        public void AddTaskAsync(long departmentId, decimal amount, int hours, System.Nullable<int> type, System.Nullable<int> authorId, object userState) {
            if ((this.onBeginAddTaskDelegate == null)) {
                this.onBeginAddTaskDelegate = new System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate(this.OnBeginAddTask);
            }
            if ((this.onEndAddTaskDelegate == null)) {
                this.onEndAddTaskDelegate = new System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate(this.OnEndAddTask);
            }
            if ((this.onAddTaskCompletedDelegate == null)) {
                this.onAddTaskCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddTaskCompleted);
            }
            base.InvokeAsync(this.onBeginAddTaskDelegate, new object[] {
                        departmentId,
                        amount,
                        hours,
                        type,
                        authorId}, this.onEndAddTaskDelegate, this.onAddTaskCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void UpdateDepartment(KkmDepartmentSetting department) {
            base.Channel.UpdateDepartment(department);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateDepartment(KkmDepartmentSetting department, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDepartment(department, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateDepartment(System.IAsyncResult result) {
            base.Channel.EndUpdateDepartment(result);
        }
        
        private System.IAsyncResult OnBeginUpdateDepartment(object[] inValues, System.AsyncCallback callback, object asyncState) {
            KkmDepartmentSetting department = ((KkmDepartmentSetting)(inValues[0]));
            return this.BeginUpdateDepartment(department, callback, asyncState);
        }
        
        private object[] OnEndUpdateDepartment(System.IAsyncResult result) {
            this.EndUpdateDepartment(result);
            return null;
        }
        
        private void OnUpdateDepartmentCompleted(object state) {
            if ((this.UpdateDepartmentCompleted != null)) {
                System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateDepartmentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateDepartmentAsync(KkmDepartmentSetting department) {
            this.UpdateDepartmentAsync(department, null);
        }
        
        /// <remarks/>
        public void UpdateDepartmentAsync(KkmDepartmentSetting department, object userState) {
            if ((this.onBeginUpdateDepartmentDelegate == null)) {
                this.onBeginUpdateDepartmentDelegate = new System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate(this.OnBeginUpdateDepartment);
            }
            if ((this.onEndUpdateDepartmentDelegate == null)) {
                this.onEndUpdateDepartmentDelegate = new System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate(this.OnEndUpdateDepartment);
            }
            if ((this.onUpdateDepartmentCompletedDelegate == null)) {
                this.onUpdateDepartmentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDepartmentCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateDepartmentDelegate, new object[] {
                        department}, this.onEndUpdateDepartmentDelegate, this.onUpdateDepartmentCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void UpdateSessionSettings(long departmentId) {
            base.Channel.UpdateSessionSettings(departmentId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateSessionSettings(long departmentId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSessionSettings(departmentId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateSessionSettings(System.IAsyncResult result) {
            base.Channel.EndUpdateSessionSettings(result);
        }
        
        private System.IAsyncResult OnBeginUpdateSessionSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long departmentId = ((long)(inValues[0]));
            return this.BeginUpdateSessionSettings(departmentId, callback, asyncState);
        }
        
        private object[] OnEndUpdateSessionSettings(System.IAsyncResult result) {
            this.EndUpdateSessionSettings(result);
            return null;
        }
        
        private void OnUpdateSessionSettingsCompleted(object state) {
            if ((this.UpdateSessionSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateSessionSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateSessionSettingsAsync(long departmentId) {
            this.UpdateSessionSettingsAsync(departmentId, null);
        }
        
        /// <remarks/>
        public void UpdateSessionSettingsAsync(long departmentId, object userState) {
            if ((this.onBeginUpdateSessionSettingsDelegate == null)) {
                this.onBeginUpdateSessionSettingsDelegate = new System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate(this.OnBeginUpdateSessionSettings);
            }
            if ((this.onEndUpdateSessionSettingsDelegate == null)) {
                this.onEndUpdateSessionSettingsDelegate = new System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate(this.OnEndUpdateSessionSettings);
            }
            if ((this.onUpdateSessionSettingsCompletedDelegate == null)) {
                this.onUpdateSessionSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateSessionSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateSessionSettingsDelegate, new object[] {
                        departmentId}, this.onEndUpdateSessionSettingsDelegate, this.onUpdateSessionSettingsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void CancelTask(int taskId) {
            base.Channel.CancelTask(taskId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelTask(int taskId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelTask(taskId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCancelTask(System.IAsyncResult result) {
            base.Channel.EndCancelTask(result);
        }
        
        private System.IAsyncResult OnBeginCancelTask(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int taskId = ((int)(inValues[0]));
            return this.BeginCancelTask(taskId, callback, asyncState);
        }
        
        private object[] OnEndCancelTask(System.IAsyncResult result) {
            this.EndCancelTask(result);
            return null;
        }
        
        private void OnCancelTaskCompleted(object state) {
            if ((this.CancelTaskCompleted != null)) {
                System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CancelTaskAsync(int taskId) {
            this.CancelTaskAsync(taskId, null);
        }
        
        /// <remarks/>
        public void CancelTaskAsync(int taskId, object userState) {
            if ((this.onBeginCancelTaskDelegate == null)) {
                this.onBeginCancelTaskDelegate = new System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate(this.OnBeginCancelTask);
            }
            if ((this.onEndCancelTaskDelegate == null)) {
                this.onEndCancelTaskDelegate = new System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate(this.OnEndCancelTask);
            }
            if ((this.onCancelTaskCompletedDelegate == null)) {
                this.onCancelTaskCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelTaskCompleted);
            }
            base.InvokeAsync(this.onBeginCancelTaskDelegate, new object[] {
                        taskId}, this.onEndCancelTaskDelegate, this.onCancelTaskCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void UpdateTaskAmount(int taskId, decimal amount) {
            base.Channel.UpdateTaskAmount(taskId, amount);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateTaskAmount(int taskId, decimal amount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateTaskAmount(taskId, amount, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateTaskAmount(System.IAsyncResult result) {
            base.Channel.EndUpdateTaskAmount(result);
        }
        
        private System.IAsyncResult OnBeginUpdateTaskAmount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int taskId = ((int)(inValues[0]));
            decimal amount = ((decimal)(inValues[1]));
            return this.BeginUpdateTaskAmount(taskId, amount, callback, asyncState);
        }
        
        private object[] OnEndUpdateTaskAmount(System.IAsyncResult result) {
            this.EndUpdateTaskAmount(result);
            return null;
        }
        
        private void OnUpdateTaskAmountCompleted(object state) {
            if ((this.UpdateTaskAmountCompleted != null)) {
                System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateTaskAmountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateTaskAmountAsync(int taskId, decimal amount) {
            this.UpdateTaskAmountAsync(taskId, amount, null);
        }
        
        /// <remarks/>
        public void UpdateTaskAmountAsync(int taskId, decimal amount, object userState) {
            if ((this.onBeginUpdateTaskAmountDelegate == null)) {
                this.onBeginUpdateTaskAmountDelegate = new System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate(this.OnBeginUpdateTaskAmount);
            }
            if ((this.onEndUpdateTaskAmountDelegate == null)) {
                this.onEndUpdateTaskAmountDelegate = new System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate(this.OnEndUpdateTaskAmount);
            }
            if ((this.onUpdateTaskAmountCompletedDelegate == null)) {
                this.onUpdateTaskAmountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateTaskAmountCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateTaskAmountDelegate, new object[] {
                        taskId,
                        amount}, this.onEndUpdateTaskAmountDelegate, this.onUpdateTaskAmountCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetTaskPaused(int taskId, bool isPause) {
            base.Channel.SetTaskPaused(taskId, isPause);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTaskPaused(int taskId, bool isPause, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTaskPaused(taskId, isPause, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetTaskPaused(System.IAsyncResult result) {
            base.Channel.EndSetTaskPaused(result);
        }
        
        private System.IAsyncResult OnBeginSetTaskPaused(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int taskId = ((int)(inValues[0]));
            bool isPause = ((bool)(inValues[1]));
            return this.BeginSetTaskPaused(taskId, isPause, callback, asyncState);
        }
        
        private object[] OnEndSetTaskPaused(System.IAsyncResult result) {
            this.EndSetTaskPaused(result);
            return null;
        }
        
        private void OnSetTaskPausedCompleted(object state) {
            if ((this.SetTaskPausedCompleted != null)) {
                System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetTaskPausedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetTaskPausedAsync(int taskId, bool isPause) {
            this.SetTaskPausedAsync(taskId, isPause, null);
        }
        
        /// <remarks/>
        public void SetTaskPausedAsync(int taskId, bool isPause, object userState) {
            if ((this.onBeginSetTaskPausedDelegate == null)) {
                this.onBeginSetTaskPausedDelegate = new System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate(this.OnBeginSetTaskPaused);
            }
            if ((this.onEndSetTaskPausedDelegate == null)) {
                this.onEndSetTaskPausedDelegate = new System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate(this.OnEndSetTaskPaused);
            }
            if ((this.onSetTaskPausedCompletedDelegate == null)) {
                this.onSetTaskPausedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTaskPausedCompleted);
            }
            base.InvokeAsync(this.onBeginSetTaskPausedDelegate, new object[] {
                        taskId,
                        isPause}, this.onEndSetTaskPausedDelegate, this.onSetTaskPausedCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public AllowPrint IsAllowPrint(string agentId) {
            return base.Channel.IsAllowPrint(agentId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsAllowPrint(string agentId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsAllowPrint(agentId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AllowPrint EndIsAllowPrint(System.IAsyncResult result) {
            return base.Channel.EndIsAllowPrint(result);
        }
        
        private System.IAsyncResult OnBeginIsAllowPrint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string agentId = ((string)(inValues[0]));
            return this.BeginIsAllowPrint(agentId, callback, asyncState);
        }
        
        private object[] OnEndIsAllowPrint(System.IAsyncResult result) {
            AllowPrint retVal = this.EndIsAllowPrint(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsAllowPrintCompleted(object state) {
            if ((this.IsAllowPrintCompleted != null)) {
                System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs)(state));
                this.IsAllowPrintCompleted(this, new IsAllowPrintCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void IsAllowPrintAsync(string agentId) {
            this.IsAllowPrintAsync(agentId, null);
        }
        
        /// <remarks/>
        public void IsAllowPrintAsync(string agentId, object userState) {
            if ((this.onBeginIsAllowPrintDelegate == null)) {
                this.onBeginIsAllowPrintDelegate = new System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate(this.OnBeginIsAllowPrint);
            }
            if ((this.onEndIsAllowPrintDelegate == null)) {
                this.onEndIsAllowPrintDelegate = new System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate(this.OnEndIsAllowPrint);
            }
            if ((this.onIsAllowPrintCompletedDelegate == null)) {
                this.onIsAllowPrintCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsAllowPrintCompleted);
            }
            base.InvokeAsync(this.onBeginIsAllowPrintDelegate, new object[] {
                        agentId}, this.onEndIsAllowPrintDelegate, this.onIsAllowPrintCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool SetZalCheckPrinted(string agentId, System.DateTime sessionDate) {
            return base.Channel.SetZalCheckPrinted(agentId, sessionDate);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetZalCheckPrinted(string agentId, System.DateTime sessionDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetZalCheckPrinted(agentId, sessionDate, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetZalCheckPrinted(System.IAsyncResult result) {
            return base.Channel.EndSetZalCheckPrinted(result);
        }
        
        private System.IAsyncResult OnBeginSetZalCheckPrinted(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string agentId = ((string)(inValues[0]));
            System.DateTime sessionDate = ((System.DateTime)(inValues[1]));
            return this.BeginSetZalCheckPrinted(agentId, sessionDate, callback, asyncState);
        }
        
        private object[] OnEndSetZalCheckPrinted(System.IAsyncResult result) {
            bool retVal = this.EndSetZalCheckPrinted(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetZalCheckPrintedCompleted(object state) {
            if ((this.SetZalCheckPrintedCompleted != null)) {
                System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetZalCheckPrintedCompleted(this, new SetZalCheckPrintedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetZalCheckPrintedAsync(string agentId, System.DateTime sessionDate) {
            this.SetZalCheckPrintedAsync(agentId, sessionDate, null);
        }
        
        /// <remarks/>
        public void SetZalCheckPrintedAsync(string agentId, System.DateTime sessionDate, object userState) {
            if ((this.onBeginSetZalCheckPrintedDelegate == null)) {
                this.onBeginSetZalCheckPrintedDelegate = new System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate(this.OnBeginSetZalCheckPrinted);
            }
            if ((this.onEndSetZalCheckPrintedDelegate == null)) {
                this.onEndSetZalCheckPrintedDelegate = new System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate(this.OnEndSetZalCheckPrinted);
            }
            if ((this.onSetZalCheckPrintedCompletedDelegate == null)) {
                this.onSetZalCheckPrintedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetZalCheckPrintedCompleted);
            }
            base.InvokeAsync(this.onBeginSetZalCheckPrintedDelegate, new object[] {
                        agentId,
                        sessionDate}, this.onEndSetZalCheckPrintedDelegate, this.onSetZalCheckPrintedCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void ConfirmCheck(long orderId) {
            base.Channel.ConfirmCheck(orderId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginConfirmCheck(long orderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConfirmCheck(orderId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndConfirmCheck(System.IAsyncResult result) {
            base.Channel.EndConfirmCheck(result);
        }
        
        private System.IAsyncResult OnBeginConfirmCheck(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long orderId = ((long)(inValues[0]));
            return this.BeginConfirmCheck(orderId, callback, asyncState);
        }
        
        private object[] OnEndConfirmCheck(System.IAsyncResult result) {
            this.EndConfirmCheck(result);
            return null;
        }
        
        private void OnConfirmCheckCompleted(object state) {
            if ((this.ConfirmCheckCompleted != null)) {
                System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs)(state));
                this.ConfirmCheckCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ConfirmCheckAsync(long orderId) {
            this.ConfirmCheckAsync(orderId, null);
        }
        
        /// <remarks/>
        public void ConfirmCheckAsync(long orderId, object userState) {
            if ((this.onBeginConfirmCheckDelegate == null)) {
                this.onBeginConfirmCheckDelegate = new System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate(this.OnBeginConfirmCheck);
            }
            if ((this.onEndConfirmCheckDelegate == null)) {
                this.onEndConfirmCheckDelegate = new System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate(this.OnEndConfirmCheck);
            }
            if ((this.onConfirmCheckCompletedDelegate == null)) {
                this.onConfirmCheckCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConfirmCheckCompleted);
            }
            base.InvokeAsync(this.onBeginConfirmCheckDelegate, new object[] {
                        orderId}, this.onEndConfirmCheckDelegate, this.onConfirmCheckCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SaveZReport(string agentId, decimal amount) {
            base.Channel.SaveZReport(agentId, amount);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveZReport(string agentId, decimal amount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveZReport(agentId, amount, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSaveZReport(System.IAsyncResult result) {
            base.Channel.EndSaveZReport(result);
        }
        
        private System.IAsyncResult OnBeginSaveZReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string agentId = ((string)(inValues[0]));
            decimal amount = ((decimal)(inValues[1]));
            return this.BeginSaveZReport(agentId, amount, callback, asyncState);
        }
        
        private object[] OnEndSaveZReport(System.IAsyncResult result) {
            this.EndSaveZReport(result);
            return null;
        }
        
        private void OnSaveZReportCompleted(object state) {
            if ((this.SaveZReportCompleted != null)) {
                System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IKKMService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveZReportCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveZReportAsync(string agentId, decimal amount) {
            this.SaveZReportAsync(agentId, amount, null);
        }
        
        /// <remarks/>
        public void SaveZReportAsync(string agentId, decimal amount, object userState) {
            if ((this.onBeginSaveZReportDelegate == null)) {
                this.onBeginSaveZReportDelegate = new System.ServiceModel.ClientBase<IKKMService>.BeginOperationDelegate(this.OnBeginSaveZReport);
            }
            if ((this.onEndSaveZReportDelegate == null)) {
                this.onEndSaveZReportDelegate = new System.ServiceModel.ClientBase<IKKMService>.EndOperationDelegate(this.OnEndSaveZReport);
            }
            if ((this.onSaveZReportCompletedDelegate == null)) {
                this.onSaveZReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveZReportCompleted);
            }
            base.InvokeAsync(this.onBeginSaveZReportDelegate, new object[] {
                        agentId,
                        amount}, this.onEndSaveZReportDelegate, this.onSaveZReportCompletedDelegate, userState);
        }
    }
}
