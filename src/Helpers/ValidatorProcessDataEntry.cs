/*
 * Validates a user label typed for an IO mapping entry. When the entry sits under an
 * IOMappingControlViewModel parent, the text must match a naming pattern, contain no run of
 * underscores, and differ, ignoring case, from every sibling's label; otherwise any text passes.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.Views;
using System;
using System.Text.RegularExpressions;

namespace Mx80HARTGatewayGUI.Helpers
{
    public class ValidatorProcessDataEntry : IValidator
    {
        /// <summary>
        /// Allows 2 to 32 characters starting with a letter or underscore and ending with a letter
        /// or digit, or one single letter: "_a" and "Pump1" match, "a_" and "1a" do not.
        /// </summary>
        readonly Regex _allowedRegEx = new Regex("^([_a-zA-Z][a-zA-Z0-9_]{0,30}[a-zA-Z0-9])$|^[a-zA-Z]{1}$", RegexOptions.Compiled);

        /// <summary>
        /// Rejects two or more consecutive underscores, so "a__b" fails although it satisfies the
        /// allowed pattern.
        /// </summary>
        readonly Regex _disAllowedRegEx = new Regex("_{2,}", RegexOptions.Compiled);

        private string errorText;

        private readonly IOMappingControlViewModel viewModel;

        public ValidatorProcessDataEntry(IOMappingControlViewModel viewModel)
        {
            this.viewModel = viewModel;
            errorText = string.Empty;
        }

        public string ErrorMessage
        {
            get { return errorText; }
        }

        public bool IsValid(string parameterValue)
        {
            if (viewModel == null)
            {
                throw new Exception("View Model not set for the Validator!");
            }

            IOMappingControlViewModel parentElement;


            parentElement = viewModel.Parent as IOMappingControlViewModel;
            if (parentElement != null)
            {
                //Perform first level of checks using RegEx

                if (!_allowedRegEx.IsMatch(parameterValue))
                {
                    errorText = "The User label contains special Characters which are not allowed";
                    return false;
                }

                if (_disAllowedRegEx.IsMatch(parameterValue))
                {
                    errorText = "The User label contains two '_' Characters which is not allowed";
                    return false;
                }


                //Check if the same 'User Label' is not assigned to the other entries

                foreach (var entry in parentElement.ChildModels)
                {
                    // The entry being edited is skipped by comparing Tags, so re-entering its own
                    // current label is accepted.
                    if (entry.Tag != viewModel.Tag)
                    {
                        if (string.Compare(entry.UserDefinedLabel, parameterValue, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            errorText = "This user label is already assigned to another entry. Please correct!";
                            return false;
                        }
                    }
                }

                return true;

            }

            return true;


        }
    }
}
