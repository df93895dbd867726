/*
 * Carries the outcome of an asynchronous CreateCustomerComment call. The base class keeps the
 * error, cancel flag and caller state, and Result reads the first slot of the results array.
 */
namespace RennoRex.FeedbackWebservice {
    
    public partial class CreateCustomerCommentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateCustomerCommentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                // Throws first if the call failed or was cancelled, so no bool is read from an
                // unfinished call.
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
