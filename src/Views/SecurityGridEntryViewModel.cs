/*
 * Holds one row of the security grid: an IP address, a subnet mask and whether the mask applies.
 * Validate checks address text against a chain of IPv4 bit tests and keeps the parent
 * SecurityControlViewModel's ErrorCounter and Valid flag in step with this row's State.
 * ApplyValueFromString stores the value, writes the row's address fields as a small XML fragment
 * and hands it to that same parent. Octet tests read the uint from IPAddress.Address, whose low
 * byte holds the first octet on a little-endian machine; mask arithmetic first converts to host
 * order.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using MmSoftware.DtmManager.DtmUi.ViewModel;


namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// View model for a SecurityGridEntry. Handles a single entry in the 
    /// special parameter grid of the DTMLongParameter.
    /// </summary>
    public class SecurityGridEntryViewModel : TypedParameterControlViewModel<string>
    {
        #region Fields

        /// <summary>
        /// Both DefaultValue and DefaultDisplayValue return this field, so whatever is set through
        /// DefaultValue is also the default display value.
        /// </summary>
        private string _defaultValue = string.Empty;

        /// <summary>
        /// Only the two-argument constructor sets this; the parameterless constructor leaves
        /// Choices null.
        /// </summary>
        private readonly ReadOnlyCollection<ChoiceViewModel> _choices;

        private bool _isReadOnly = false;

        private bool _isEnum = false;

        /// <summary>
        /// Never stays true: the RevertRequested setter clears it right after SetProperty.
        /// </summary>
        private bool _revertRequested;

        private string _paramIpAddr;
        private string _paramSubnetMask;
        private bool _paramSubnetEnabled;

        private ParameterEntryType _entryType;

        #endregion
        /// <summary>
        /// used to identify the row number
        /// </summary>
        public string ParamIndex { get; set; }

        public string ParamIpAddr
        {
            get { return _paramIpAddr; }
            set
            {
                SetProperty(ref _paramIpAddr, value, "ParamIpAddr");
                // Assigning again after SetProperty leaves the field equal to value in every case,
                // so the getter returns what was last set; ParamSubnetMask, ParamSubnetEnabled and
                // IsReadOnly use the same pattern.
                _paramIpAddr = value;
            }
        }

        public string ParamSubnetMask
        {
            get { return _paramSubnetMask; }
            set
            {
                SetProperty(ref _paramSubnetMask, value, "ParamSubnetMask");
                _paramSubnetMask = value;
            }
        }

        public bool ParamSubnetEnabled
        {
            get { return _paramSubnetEnabled; }
            set
            {
                SetProperty(ref _paramSubnetEnabled, value, "ParamSubnetEnabled");
                _paramSubnetEnabled = value;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this._isReadOnly;
            }

            set
            {
                SetProperty(ref _isReadOnly, value, "IsReadOnly");
                _isReadOnly = value;
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="T:SecurityGridEntryViewModel"/> class.
        /// </summary>
        public SecurityGridEntryViewModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of this class with its entry <see cref="ParameterEntryType"/> and choices
        /// </summary>
        /// <param name="gridEntryType">The grid entry type of this instance</param>
        /// <param name="choices">The choices for this control</param>
        public SecurityGridEntryViewModel(ParameterEntryType gridEntryType, ReadOnlyCollection<ChoiceViewModel> choices)
        {
            // Choices has no setter, so this constructor is the only way to supply them; EntryType
            // can still change later through its setter.
            this._entryType = gridEntryType;
            this._choices = choices;
        }

        /// <summary>
        /// Gets the choices for this control.
        /// </summary>
        public ReadOnlyCollection<ChoiceViewModel> Choices
        {
            get
            {
                return _choices;
            }
        }

        /// <summary>
        /// Gets or sets the grid entry type
        /// </summary>
        public ParameterEntryType EntryType
        {
            get
            {
                return this._entryType;
            }

            set
            {
                this._entryType = value;
            }
        }

        /// <summary>
        /// Gets or sets the internal default value
        /// </summary>
        public string DefaultValue
        {
            get { return this._defaultValue; }
            set { this._defaultValue = value; }
        }

        /// <summary>
        /// Gets or sets the request flag to revert to default display value
        /// </summary>
        public bool RevertRequested
        {
            get { return this._revertRequested; }
            set
            {
                SetProperty(ref _revertRequested, value, "RevertRequested");
                // Resetting after SetProperty makes the flag a one-shot signal: once the setter
                // returns, every read gives false, even right after setting true.
                this._revertRequested = false;
            }
        }

        /// <summary>
        /// Gets the readonly default display value
        /// </summary>
        public string DefaultDisplayValue
        {
            get
            {
                return this._defaultValue;
            }
        }

        /// <summary>
        /// Defines wheter the value is from enum or not
        /// </summary>
        public bool IsEnum
        {
            get
            {
                return this._isEnum;
            }

            set
            {
                this._isEnum = value;
            }
        }

        /// <summary>
        /// Sets the value and passes the entry data on to its parent
        /// </summary>
        /// <param name="value">The choice value to set</param>
        public override void ApplyValueFromString(string value)
        {
            // Value is stored even without a SecurityControlViewModel parent; in that case nothing
            // else happens.
            Value = value;
            // The as cast and the is test check the same type, so securityControlViewModel is
            // non-null inside the block.
            SecurityControlViewModel securityControlViewModel = this.Parent as SecurityControlViewModel;
            if (this.Parent is SecurityControlViewModel)
            {
                var exchangedBuffer = this.CreateExchangeBuffer();
                // A null buffer means CreateExchangeBuffer failed; then neither the parent's Valid
                // flag nor this row's Modified flag changes.
                if (!string.IsNullOrEmpty(exchangedBuffer))
                {
                    securityControlViewModel.Valid = true;
                    this.Modified = true;
                    securityControlViewModel.ApplyValueFromString(exchangedBuffer);
                }
            }
        }

        /// <summary>
        /// Gets the choice name as string.
        /// </summary>
        /// <returns>The value of this instance as choice name</returns>
        public override string ConvertValueToString()
        {
            return this.Value;
        }

        /// <summary>
        /// Converts Data to a string structured by XmlSyntax and returns it.
        /// </summary>
        /// <returns>String with structured data or null at recognized error</returns>
        private string CreateExchangeBuffer()
        {
            // Any exception while writing is traced and becomes a null return, which
            // ApplyValueFromString treats as nothing to send.
            try
            {
                using (var writer = new StringWriter())
                {
                    // Disposing the XmlWriter closes the still-open SecurityGrid element and
                    // flushes into writer, so writer.ToString is read only after this block ends.
                    using (var xmlWriter = XmlWriter.Create(writer))
                    {
                        xmlWriter.WriteStartElement("SecurityGrid");
                        xmlWriter.WriteStartElement("Par");
                        xmlWriter.WriteAttributeString("Id", Tag);

                        xmlWriter.WriteAttributeString("IpAddr", ParamIpAddr);
                        xmlWriter.WriteAttributeString("SubnetMask", ParamSubnetMask);
                        // The flag is written as 1 or 0 with invariant culture, not as True or
                        // False.
                        xmlWriter.WriteAttributeString("SubnetEnabled", ParamSubnetEnabled ? 1.ToString(CultureInfo.InvariantCulture) : 0.ToString(CultureInfo.InvariantCulture));
                        xmlWriter.WriteEndElement();
                    }

                    return writer.ToString();
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }

            return null;
        }

        /// <summary>
        /// Checks the given text, not the stored ParamIpAddr or ParamSubnetMask, and returns true
        /// when it passes. ipAddr must not be null, nor subnetAddr when the mask is enabled, since
        /// Equals is called on them directly. It adjusts the parent's error tally but never changes
        /// this row's State.
        /// </summary>
        public bool Validate(string ipAddr, string subnetAddr, bool isSubnetMaskEnabled)
        {
            bool securityGridValid = true;
            IPAddress parsedAddress = null;
            bool isIP;
            bool isValidIP;
            IPAddress addr;
            IPAddress subnetAddress;
            // With the mask disabled the subnet text is ignored, and an empty address counts as
            // valid.
            if (!isSubnetMaskEnabled)
            {
                if (!ipAddr.Equals(""))
                {
                    // The literal "..." is accepted without parsing.
                    if (ipAddr.Equals("..."))
                    {
                        securityGridValid = true;
                    }
                    else
                    {
                        // Only an IPv4 address counts; the checks below read its 32 bits.
                        isIP = IPAddress.TryParse(ipAddr, out parsedAddress) && parsedAddress.AddressFamily == AddressFamily.InterNetwork;
                        if (!isIP)
                        {
                            securityGridValid = false;
                        }
                        else
                        {
                            // The InterNetwork check above matters here: IPAddress.Address throws
                            // for IPv6, and an IPv4 value fits in 32 bits, so the cast keeps every
                            // bit.
                            addr = IPAddress.Parse(ipAddr);
                            securityGridValid = IsValidateIPAddressOnly((UInt32)addr.Address);
                        }
                    }
                }
            }
            else
            {
                // With the mask enabled both fields are required and an empty one makes the entry
                // invalid, but "..." in either field makes it valid.
                if (!ipAddr.Equals("") && !subnetAddr.Equals(""))
                {
                    if (ipAddr.Equals("...") || subnetAddr.Equals("..."))
                    {
                        securityGridValid = true;
                    }
                    else
                    {
                        IPAddress parsedIpAddress = null;
                        isValidIP = IPAddress.TryParse(ipAddr, out parsedIpAddress) && parsedIpAddress.AddressFamily == AddressFamily.InterNetwork;
                        IPAddress parsedSubnetMask = null;
                        bool isValidSubnet = IPAddress.TryParse(subnetAddr, out parsedSubnetMask) && parsedSubnetMask.AddressFamily == AddressFamily.InterNetwork;
                        if (!isValidIP || !isValidSubnet)
                        {
                            securityGridValid = false;
                        }
                        else
                        {
                            addr = IPAddress.Parse(ipAddr);
                            subnetAddress = IPAddress.Parse(subnetAddr);
                            // IsValidAddress runs the same address tests as the mask-disabled path
                            // and adds the subnet mask test.
                            securityGridValid = IsValidAddress((UInt32)addr.Address, (UInt32)subnetAddress.Address);
                        }
                    }
                }
                else
                {
                    securityGridValid = false;
                }
            }
            // With no SecurityControlViewModel parent only the result is returned; otherwise
            // ErrorCounter changes only when the outcome differs from this row's current State.
            var securityControlViewModel = this.Parent as SecurityControlViewModel;
            if (securityControlViewModel != null)
            {
                if (securityGridValid == false)
                {
                    // Counting only when State is not yet Error keeps a row that already shows an
                    // error from adding to ErrorCounter again.
                    if (State != ParameterState.Error)
                    {
                        securityControlViewModel.ErrorCounter = securityControlViewModel.ErrorCounter + 1;
                        securityControlViewModel.Valid = false;
                    }
                }
                else
                {
                    if (State == ParameterState.Error)
                    {
                        securityControlViewModel.ErrorCounter = securityControlViewModel.ErrorCounter - 1;
                        // Valid comes back only at exactly 0: from a count of 2, the first valid
                        // row brings it to 1 and Valid stays false, the second to 0 and Valid
                        // becomes true.
                        if (securityControlViewModel.ErrorCounter == 0)
                        {
                            securityControlViewModel.Valid = true;
                        }
                    }
                }
            }
            return securityGridValid;
        }

        private bool IsLoopbackAddress(UInt32 ipAddress)
        {
            bool securityGridValid = true;
            byte octet1 = 0;
            // The low byte is the first octet, so any 127.x.x.x address counts as loopback.
            octet1 = (byte)ipAddress;
            securityGridValid = (octet1 == 127);
            return securityGridValid;
        }


        private bool IsValidAddressRange(UInt32 ipAddress)
        {
            bool securityGridValid = true;
            byte octet1 = 0;
            if (0 != ipAddress)
            {
                octet1 = (byte)ipAddress;
                securityGridValid = (((octet1 >= 1) && (octet1 <= 223)) ? true : false);
            }
            return securityGridValid;
        }

        /// <summary>
        /// Returns false for 169.254.x.x and true otherwise, which is why IsValidAddress and
        /// IsValidateIPAddressOnly reject on a false result.
        /// </summary>
        private bool IsIPv4LinkLocalAddress(UInt32 ipAddress)
        {
            bool securityGridValid = true;
            byte octet1 = 0;
            byte octet2 = 0;

            octet1 = (byte)(ipAddress & 0xFF);
            octet2 = (byte)((ipAddress >> 8) & 0xFF);

            if ((octet1 == 169) && (octet2 == 254))
            {
                securityGridValid = false;
            }
            return securityGridValid;
        }


        private bool IsBroadCastAddress(UInt32 ipAddress, UInt32 subnetAddress)
        {
            bool securityGridValid = true;
            byte octet1 = 0;
            byte octet2 = 0;
            byte octet3 = 0;
            byte octet4 = 0;

            octet1 = (byte)(ipAddress & 0xFF);
            octet2 = (byte)((ipAddress >> 8) & 0xFF);
            octet3 = (byte)((ipAddress >> 16) & 0xFF);
            octet4 = (byte)((ipAddress >> 24) & 0xFF);
            if (octet1 == 10 &&
                octet2 == 255 &&
                octet3 == 255 &&
                octet4 == 255)
            {
                securityGridValid = false;
            }
            else if (octet1 == 172 &&
                octet2 == 10 &&
                octet3 == 255 &&
                octet4 == 255)
            {
                securityGridValid = false;
            }
            else if (octet1 == 192 &&
                octet2 == 168 &&
                octet3 == 1 &&
                octet4 == 255)
            {
                securityGridValid = false;
            }
            else
            {
                UInt32 broadCast = GetBroadcastAddress(ipAddress, subnetAddress);
                UInt32 hostip = (UInt32)System.Net.IPAddress.NetworkToHostOrder((int)ipAddress);
                if (broadCast == hostip)
                {
                    securityGridValid = false;
                }
            }
            return securityGridValid;
        }

        private bool IsNetworkAddress(UInt32 ipAddress)
        {
            bool securityGridValid = true;
            byte octet1 = 0;
            byte octet2 = 0;
            byte octet3 = 0;
            byte octet4 = 0;

            octet1 = (byte)(ipAddress & 0xFF);
            octet2 = (byte)((ipAddress >> 8) & 0xFF);
            octet3 = (byte)((ipAddress >> 16) & 0xFF);
            octet4 = (byte)((ipAddress >> 24) & 0xFF);

            if (octet1 == 10 &&
                octet2 == 0 &&
                octet3 == 0 &&
                octet4 == 0)
            {
                securityGridValid = false;
            }
            else if (octet1 == 172 &&
                octet2 == 10 &&
                octet3 == 0 &&
                octet4 == 0)
            {
                securityGridValid = false;
            }
            else if (octet1 == 192 &&
                octet2 == 168 &&
                octet3 == 1 &&
                octet4 == 0)
            {
                securityGridValid = false;
            }
            return securityGridValid;
        }

        /// <summary>
        /// Accepts only masks of 1 to 30 leading one bits followed by zeros, such as 255.255.255.0.
        /// </summary>
        private bool IsValidSubnetMask(UInt32 subnetMask)
        {
            bool securityGridValid = true;
            // Host order puts the mask's first octet in the top byte, so the scans below can start
            // from bit 31.
            UInt32 cleanMask = (UInt32)System.Net.IPAddress.NetworkToHostOrder((int)subnetMask);
            int leadingOnes = 0;
            int trailingZeros = 0;

            for (leadingOnes = 0; leadingOnes < 32; leadingOnes++)
            {
                if (0 == (cleanMask & (0x80000000 >> leadingOnes)))
                {
                    break;
                }
            }

            // Counts zeros from bit 0 up to the first one; 0xFFFFFF00 gives 8, and an all-zero
            // mask runs to 32.
            for (trailingZeros = 0; trailingZeros < 32; trailingZeros++)
            {
                if (0 != (cleanMask & (1 << trailingZeros)))
                {
                    break;
                }
            }
            if (leadingOnes + trailingZeros < 32)
            {
                securityGridValid = false;
            }
            if (securityGridValid == true)
            {
                // Masks with 32 or 31 leading ones pass the run test but fail here, and so does 0,
                // whose runs add to 0 + 32.
                if ((0xFFFFFFFF == cleanMask) || (0xFFFFFFFE == cleanMask))
                {
                    securityGridValid = false;
                }
                else if (0 == cleanMask)
                {
                    securityGridValid = false;
                }
            }
            return securityGridValid;
        }
        private UInt32 GetSubnetAddress(UInt32 ipAddress, UInt32 subnetAddress)
        {
            int cleanHostAddr = System.Net.IPAddress.NetworkToHostOrder((int)ipAddress);
            int cleanSubnetMask = System.Net.IPAddress.NetworkToHostOrder((int)subnetAddress);
            int subnetAddr = (cleanHostAddr & cleanSubnetMask);
            return (UInt32)subnetAddr;
        }
        /// <summary>
        /// Built on GetSubnetAddress, so the result is in host order, matching the host-order
        /// address IsBroadCastAddress compares it with.
        /// </summary>
        private UInt32 GetBroadcastAddress(UInt32 ipAddress, UInt32 subnetAddress)
        {
            UInt32 broadCast = 0;
            UInt32 cleanSubnetAddr = GetSubnetAddress(ipAddress, subnetAddress);
            UInt32 invertedMask = ~cleanSubnetAddr;
            broadCast = invertedMask | cleanSubnetAddr;
            return broadCast;
        }
        private bool IsSubnetAddress(UInt32 ipAddress, UInt32 subnetAddress)
        {
            bool securityGridValid = true;
            UInt32 subnetAddr = GetSubnetAddress(ipAddress, subnetAddress);
            UInt32 hostip = (UInt32)System.Net.IPAddress.NetworkToHostOrder((int)ipAddress);
            if (subnetAddr == hostip)
            {
                securityGridValid = false;
            }
            return securityGridValid;
        }

        /// <summary>
        /// Tests stop at the first failure, in this order: loopback, first-octet range, 169.254
        /// prefix, subnet mask; passing all four returns true.
        /// </summary>
        private bool IsValidAddress(UInt32 ipAddress, UInt32 subnetAddress)
        {
            bool securityGridValid = true;
            if (IsLoopbackAddress(ipAddress))
            {
                securityGridValid = false;
            }
            else if (!IsValidAddressRange(ipAddress))
            {
                securityGridValid = false;
            }
            else if (!IsIPv4LinkLocalAddress(ipAddress))
            {
                securityGridValid = false;
            }
            else if (!IsValidSubnetMask(subnetAddress))
            {
                securityGridValid = false;
            }
            return securityGridValid;
        }
        /// <summary>
        /// Checks only the three literal addresses IsBroadCastAddress also rejects, with no mask
        /// comparison.
        /// </summary>
        private bool IsBroadCastAddressIPCheck(UInt32 ipAddress)
        {
            bool securityGridValid = true;
            byte octet1 = 0;
            byte octet2 = 0;
            byte octet3 = 0;
            byte octet4 = 0;

            octet1 = (byte)(ipAddress & 0xFF);
            octet2 = (byte)((ipAddress >> 8) & 0xFF);
            octet3 = (byte)((ipAddress >> 16) & 0xFF);
            octet4 = (byte)((ipAddress >> 24) & 0xFF);
            if (octet1 == 10 &&
                octet2 == 255 &&
                octet3 == 255 &&
                octet4 == 255)
            {
                securityGridValid = false;
            }
            else if (octet1 == 172 &&
                octet2 == 10 &&
                octet3 == 255 &&
                octet4 == 255)
            {
                securityGridValid = false;
            }
            else if (octet1 == 192 &&
                octet2 == 168 &&
                octet3 == 1 &&
                octet4 == 255)
            {
                securityGridValid = false;
            }
            return securityGridValid;
        }

        private bool IsValidateIPAddressOnly(UInt32 ipAddress)
        {
            bool securityGridValid = true;
            if (IsLoopbackAddress(ipAddress))
            {
                securityGridValid = false;
            }
            else if (!IsValidAddressRange(ipAddress))
            {
                securityGridValid = false;
            }
            else if (!IsIPv4LinkLocalAddress(ipAddress))
            {
                securityGridValid = false;
            }
            return securityGridValid;
        }
    }
}
