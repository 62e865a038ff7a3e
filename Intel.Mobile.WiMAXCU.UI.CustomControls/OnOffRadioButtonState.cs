#region Using Directives


#endregion

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
   /// <summary>
   /// Represents the state of a control over which the user has dominion. 
   /// </summary>
   public enum OnOffRadioButtonState
   {
      /// <summary>
      /// No selection has been made. 
      /// </summary>
      None,

      /// <summary>
      /// The control has been turned on.
      /// </summary>
      On,

      /// <summary>
      /// The control has been turned off. 
      /// </summary>
      Off
   }
}
