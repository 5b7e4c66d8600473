namespace Mx80HARTGatewayGUI.FdtActiveX
{
   /// <summary>
   /// Used for UpdateUi event argument.
   /// Event UpdateUi is not used in this version.
   /// </summary>
   internal class UpdateUiArgs
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="UpdateUiArgs"/> class.
      /// </summary>
      /// <param name="reason">The reason.</param>
      /// <param name="details">The details.</param>
      public UpdateUiArgs(int reason, object details)
      {
         // Both values are stored as given. Details may be null, and Reason is an int that is not
         // checked.
         this.Reason = reason;
         this.Details = details;
      }

      #region Public Properties

      /// <summary>
      /// Gets the Details.
      /// May be NULL
      /// </summary>
      public object Details { get; private set; }

      /// <summary>
      /// Gets the Reason for UpdateUi.
      /// </summary>
      public int Reason { get; private set; }

      #endregion Public Properties
   }
}
