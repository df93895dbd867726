namespace RennoRex.ActivationWebservice {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ActivateProductCompletedEventHandler(object sender, ActivateProductCompletedEventArgs e);
}
