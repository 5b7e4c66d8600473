using System;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using System.Globalization;
using Mx80HARTGatewayGUI.Properties;

namespace Mx80HARTGatewayGUI.Views
{
   /// <summary>
   /// Accepts only plain decimal digits that fit in a byte and lie within MinRange to MaxRange
   /// inclusive.
   /// </summary>
   class NumericValidator:IValidator
   {

      #region Properties *********************************************************
      public int MinRange
      {
         get;
         set;
      }

      public int MaxRange
      {
         get;
         set;
      }

      #endregion

      #region Interface IValidator Implementation *********************************
      public string ErrorMessage
      {
         get
         {
            return Resources.Valueisinvalid;
         }
      }
      public bool IsValid(string parameterValue)
      {
         byte byteValue = 0;

         // convert the input string to a byte, assigning the converted value to
         // "byteValue":
         if (Byte.TryParse(parameterValue, NumberStyles.None, null, out byteValue))
         {

            // if the entered string could be parsed as a byte, then check if it is
            // within the configured range:
            if (byteValue >= MinRange && byteValue <= MaxRange)
            {
               return true;
            }

         }
         // if either of the two if statements founds "false" then the entered string
         // is not a byte value with a proper range. Return false:
         return false;
      }

      #endregion
   }
}
