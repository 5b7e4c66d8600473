/*
 * Looks up UI texts through whichever of two COM interfaces the DTM object implements, trying
 * IPrivateActiveXCommunication before IDTMBaseServices. Both overloads start from a "##"-prefixed
 * placeholder of the key and keep it when neither interface exists or the call throws. Exceptions
 * are logged as fatal and swallowed, so callers always get a string back. Only the integer
 * overload then replaces a placeholder result with DefaultStrings.
 */
using System;
using System.Text;
using System.Diagnostics;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Jigfdt.Fdt100;

namespace Mx80HARTGatewayGUI.DtmIntegration
{
    internal class TextResources
    {
        #region Fields

        private readonly Interop.dtmMANAGERSatellite_01.IPrivateActiveXCommunication _privateActiveXCommunication;
        private readonly Interop.dtmMANAGERSatellite_01.IDTMBaseServices _dtmBaseServices;
        private readonly DefaultStrings _defaultStrings;
        private readonly ILogService _logService;

        #endregion Fields

        #region Constructors

        public TextResources(IDtm dtm, ILogService logService)
        {
            if (dtm == null) { throw new ArgumentNullException("DTM"); }

            // Both casts yield null when the object lacks that interface; the assert only fires in
            // debug builds, and in release a DTM with neither interface makes every lookup return
            // its placeholder.
            _privateActiveXCommunication = dtm as Interop.dtmMANAGERSatellite_01.IPrivateActiveXCommunication;
            _dtmBaseServices = dtm as Interop.dtmMANAGERSatellite_01.IDTMBaseServices;
            _defaultStrings = new DefaultStrings();
            _logService = logService;
            Debug.Assert(_privateActiveXCommunication != null || _dtmBaseServices != null);
        }

        #endregion Constructors

        #region Instance Methods

        public string TranslateText(int id)
        {
            // For id 42 the key is "UI_TEXT_42" and the placeholder is "##UI_TEXT_42".
            string key = string.Format("UI_TEXT_{0}", id);
            string defaultNlsString = string.Format("##{0}", key);
            string result = defaultNlsString;
            try
            {
                if (_privateActiveXCommunication != null)
                {
                    result = _privateActiveXCommunication.GetNLSString(key);
                }
                else if (_dtmBaseServices != null)
                {
                    result = _dtmBaseServices.GetNLSString(key);
                }
            }
            catch (Exception e)
            {
                if (_logService != null) { _logService.LogMessage(LogLevel.Fatal, "TextResources.TranslateText", e.ToString()); }
            }

            // Ordinal equality with the placeholder catches three cases: no interface, a thrown
            // call that left result untouched, or a service that itself answers with the
            // placeholder.
            if (result == defaultNlsString)
            {
                result = _defaultStrings.GetString(id);
            }
            return result;
        }

        /// <summary>
        /// Unlike the integer overload there is no DefaultStrings fallback, so a failed lookup of
        /// "Title" returns "##Title".
        /// </summary>
        public string TranslateText(string key)
        {
            string defaultNlsString = string.Format("##{0}", key);
            string result = defaultNlsString;

            try
            {
                if (_privateActiveXCommunication != null)
                {
                    result = _privateActiveXCommunication.GetNLSString(key);
                }
                else if (_dtmBaseServices != null)
                {
                    result = _dtmBaseServices.GetNLSString(key);
                }
            }
            catch (Exception e)
            {
                if (_logService != null) { _logService.LogMessage(LogLevel.Fatal, "TextResources.TranslateText", e.ToString()); }
            }
            return result;
        }

        #endregion Instance Methods
    }
}
