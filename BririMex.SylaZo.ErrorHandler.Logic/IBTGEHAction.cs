namespace BririMex.SylaZo.ErrorHandler.Logic
{
    /// <summary>
    /// Interface for action the need to taken on error messages.
    /// </summary>
    public interface IBTGEHAction
    {
        /// <summary>
        /// This function implements the action the needs to be taken on error Message.
        /// </summary>
        void Execute(ErrorsDBError err);

        /// <summary>
        /// Settable, so the BaseAction tied to an action can be attached after construction.
        /// </summary>
        BaseAction Baseaction
        {
            get; set;
        } 
    }
}
