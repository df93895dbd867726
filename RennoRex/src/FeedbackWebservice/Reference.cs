namespace RennoRex.FeedbackWebservice {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CreateCustomerCommentCompletedEventHandler(object sender, CreateCustomerCommentCompletedEventArgs e);
}
