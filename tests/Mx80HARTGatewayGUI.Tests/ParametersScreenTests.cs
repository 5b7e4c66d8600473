/*
 * Exercises the parameter configuration screen from grid to device and back. Each test builds a
 * Gateway, shows a ParametersControl with the view model fetched under key "8", and reads the grid
 * through Forms.Rows. Edits go in through Forms.Edit on column 2. The results are checked against
 * the Dtm's recorded Sets and Gets, the cell values, and the row and control view models' Valid,
 * Modified and ErrorCounter. Read-back replies are planted in Dtm.Items before Show, so they are
 * in place when an edit asks for them.
 */
using System.Linq;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// Parameters with its parameter configuration grid, attached to the view model the mapper made.
    /// </summary>
    public class ParametersScreenTests
    {
        [Fact]
        public void ParameterTreeIsBuiltWithNestedGroups()
        {
            // A plain Gateway with nothing planted, so the rows come from its default data.
            Gateway gateway = new Gateway();
            ParametersControl view = Show(gateway);
            using (view.FindForm())
            {
                ParamConfigGridEntry[] rows = Forms.Rows<ParamConfigGridEntry>(view);

                // The expected tags follow the grid's visible order. rows[2] sits under rows[0]
                // and rows[4] under rows[2], so the groups nest two levels deep.
                Assert.Equal(new[] { "G_Channels", "G_CH0_Enable", "G_CH0", "G_CH0_FallBackMode", "G_NoOfPreambles" }, rows.Select(r => r.ViewModelElement.Tag));
                Assert.Same(rows[0], rows[2].ParentNode);
                Assert.Same(rows[2], rows[4].ParentNode);
                // Cells gives label, value and user label. The enable row shows its value as the
                // text "Enable" with the label "Tank 1", while the fallback row shows "Not a
                // number" and has no label.
                Assert.Equal(new object[] { "Channel 0", "Enable", "Tank 1" }, Cells(rows[1]));
                Assert.Equal(new object[] { "Fallback mode setting", "Not a number", null }, Cells(rows[3]));
                Assert.Equal(new object[] { "Number of preambles", "5", null }, Cells(rows[4]));
                // A group row's value cell is locked, while a leaf parameter's value cell stays
                // editable.
                Assert.True(rows[0].Cells[2].ReadOnly);
                Assert.False(rows[4].Cells[2].ReadOnly);
            }
        }

        [Fact]
        public void ValidEditIsSentAndReadBack()
        {
            Gateway gateway = new Gateway();
            // The reply holds Val 7 and Modified 1, which matches the edit, so the asserts after
            // it see the value read back.
            gateway.Dtm.Items["ItemKeyConfigDataSingle::TAG_ParamConfig::G_NoOfPreambles"] = ReadBack("7", "1");
            ParametersControl view = Show(gateway);
            using (view.FindForm())
            {
                ParamConfigGridEntry preambles = Forms.Rows<ParamConfigGridEntry>(view)[4];

                Forms.Edit(preambles, 2, "7");

                // The sent document carries only the edited Par, with an empty UserDefLbl.
                // EndsWith allows anything before the ParamConfig element.
                Assert.EndsWith("<ParamConfig><Par Id=\"G_NoOfPreambles\" UserDefLbl=\"\" ConfigValue=\"7\" /></ParamConfig>",
                    (string)gateway.Dtm.LastSet("SetValue::TAG_ParamConfig"));
                // After the send, the single-item key is read back. Its Modified="1" is what makes
                // Modified true two lines further down.
                Assert.Contains("ItemKeyConfigDataSingle::TAG_ParamConfig::G_NoOfPreambles", gateway.Dtm.Gets);
                Assert.Equal("7", preambles.Cells[2].Value);
                Assert.True(preambles.ViewModelElement.Modified);
            }
        }

        [Fact]
        public void ValidationRulesKeepTheirBoundaries()
        {
            // Validate takes the tag and the value as arguments, so one instance serves every tag.
            ParamConfigGridEntryViewModel row = new ParamConfigGridEntryViewModel();
            // The cases come in pairs. The first array of a pair holds a tag and values that must
            // pass, and the second holds values that must fail; the first element of each is
            // skipped. For example, G_NoOfPreambles accepts 5 and 20 but rejects 4, 21, "+7" and
            // "". An empty second array, as for G_CH_EnableAll and G_Other, means nothing must
            // fail.
            string[][] cases =
            {
                new[] { "G_NoOfPreambles", "5", "20" }, new[] { "G_NoOfPreambles", "4", "21", "+7", "" },
                new[] { "G_CH0_FallBackMode", "0", "2" }, new[] { "G_CH0_FallBackMode", "-1", "3" },
                new[] { "G_CH0_Enable", "0", "1" }, new[] { "G_CH0_Enable", "2" },
                new[] { "G_CH_EnableAll", "abc" }, new string[0],
                new[] { "G_CH0_HoldTime", "0", "65535" }, new[] { "G_CH0_HoldTime", "-1", "65536" },
                new[] { "G_Other", "anything" }, new string[0],
            };
            // The loop steps by two, so cases[i] and cases[i + 1] always form one pair.
            for (int i = 0; i < cases.Length; i += 2)
            {
                string tag = cases[i][0];
                // The tag and value form the message, which names the case that broke.
                Assert.All(cases[i].Skip(1), value => Assert.True(row.Validate(tag, value), tag + " " + value));
                Assert.All(cases[i + 1].Skip(1), value => Assert.False(row.Validate(tag, value), tag + " " + value));
            }
        }

        [Fact]
        public void InvalidEditIsNotSentAndTheCorrectionMakesTheControlValid()
        {
            Gateway gateway = new Gateway();
            // Only the later, valid edit to 6 should reach this reply.
            gateway.Dtm.Items["ItemKeyConfigDataSingle::TAG_ParamConfig::G_NoOfPreambles"] = ReadBack("6", "1");
            ParametersControl view = Show(gateway);
            using (view.FindForm())
            {
                ParamConfigGridEntry preambles = Forms.Rows<ParamConfigGridEntry>(view)[4];
                ParamConfigControlViewModel control = gateway.Control<ParamConfigControlViewModel>("TAG_ParamConfig");

                // The value 21 is one past the upper bound of 20 that the rules test accepts.
                Forms.Edit(preambles, 2, "21");
                Assert.False(preambles.ViewModelElement.Valid);
                Assert.False(control.Valid);
                // An invalid value is never sent, so no SetValue is recorded.
                Assert.Null(gateway.Dtm.LastSet("SetValue::TAG_ParamConfig"));

                // Correcting the value to 6 sends it and clears the row's error. That brings the
                // control back to valid with ErrorCounter at 0.
                Forms.Edit(preambles, 2, "6");
                Assert.Contains("ConfigValue=\"6\"", (string)gateway.Dtm.LastSet("SetValue::TAG_ParamConfig"));
                Assert.True(preambles.ViewModelElement.Valid);
                Assert.True(control.Valid);
                Assert.Equal(0, control.ErrorCounter);
            }
        }

        [Fact]
        public void RestoreUpdatesTheRows()
        {
            Gateway gateway = new Gateway();
            // A Restore-typed document for G_CH0_Enable sets Val 0, the label "Tank 2" and
            // ReadOnly 1, which the asserts below expect to see in the row.
            gateway.Dtm.Items["ItemKeyParamConfig"] = "<ViewData><ControlData tag=\"TAG_ParamConfig\" value=\"&lt;ParamConfig Type=&quot;Restore&quot;&gt;"
                + "&lt;Par Id=&quot;G_CH0_Enable&quot; Val=&quot;0&quot; UserDefLbl=&quot;Tank 2&quot; Modified=&quot;0&quot; ReadOnly=&quot;1&quot;/&gt;&lt;/ParamConfig&gt;\"/></ViewData>";
            ParametersControl view = Show(gateway);
            using (view.FindForm())
            {
                string clicked = null;
                // Capture the clicked control's tag so the test can pass it to NotifyToDtm itself.
                gateway.ViewModel.ActionControlClicked += (s, e) => clicked = e.Tag;
                ParamConfigGridEntry enable = Forms.Rows<ParamConfigGridEntry>(view)[1];
                // ErrorCounter is preset to 1, so the assert further down proves that the restore
                // resets it to 0.
                gateway.Control<ParamConfigControlViewModel>("TAG_ParamConfig").ErrorCounter = 1;

                Forms.Find<FdtButtonControl>(view, "TAG_BtnRestoreParamConfig").PerformClick();
                // The test routes the click to the device by hand, using the planted Restore key.
                gateway.Controller.NotifyToDtm(clicked, "ItemKeyParamConfig");

                // The button click reaches the Dtm as the last Set, under the ButtonClick key.
                Assert.Equal("ButtonClick::TAG_BtnRestoreParamConfig", gateway.Dtm.Sets.Last().Key);
                // Val 0 now shows as "Disable", and the user label is replaced with "Tank 2".
                Assert.Equal(new object[] { "Channel 0", "Disable", "Tank 2" }, Cells(enable));
                Assert.True(enable.Cells[2].ReadOnly);
                Assert.Equal(0, gateway.Control<ParamConfigControlViewModel>("TAG_ParamConfig").ErrorCounter);
                Assert.True(gateway.Control<ParamConfigControlViewModel>("TAG_ParamConfig").Valid);
            }
        }

        /// <summary>
        /// Shows the control before attaching the view model. Callers dispose of the form through
        /// FindForm.
        /// </summary>
        private static ParametersControl Show(Gateway gateway)
        {
            ParametersControl view = new ParametersControl();
            Forms.Show(view);
            view.AttachViewModelElement(gateway.View<ParametersControlViewModel>("8"));
            return view;
        }

        /// <summary>
        /// Builds an escaped ViewData reply with one Par for G_NoOfPreambles. Both arguments are
        /// spliced in without escaping, so they must hold no quotes or markup.
        /// </summary>
        private static string ReadBack(string value, string modified)
        {
            return "<ViewData><ControlData tag=\"TAG_ParamConfig\" value=\"&lt;ParamConfig&gt;&lt;Par Id=&quot;G_NoOfPreambles&quot; Val=&quot;"
                + value + "&quot; UserDefLbl=&quot;&quot; Modified=&quot;" + modified + "&quot; ReadOnly=&quot;0&quot;/&gt;&lt;/ParamConfig&gt;\"/></ViewData>";
        }

        /// <summary>
        /// Column 1 is left out of the comparison.
        /// </summary>
        private static object[] Cells(ParamConfigGridEntry row)
        {
            return new[] { row.Cells[0].Value, row.Cells[2].Value, row.Cells[3].Value };
        }
    }
}
