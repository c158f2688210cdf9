using System.Data;
using System.Windows.Forms;
using ELLATRO.ControlHelper;
using ELLATRO.Globalization;
using ELLATRO.STConfigurator.Common;
using ELLATRO.Utility;
using Xunit;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// Enum tables of the lists, the language data and the unit conversions of the motor editor.
    /// </summary>
    [Collection("Language")]
    public class FoundationTests
    {
        /// <summary>
        /// Every column the lists read: ButtonList (Index), ControlModeSCL (EnumDescription, EnumValue
        /// as column 1), MotorEditorForm (Description, Value).
        /// </summary>
        [Fact]
        public void Enum2DatatableGivesTheColumnsTheListsRead()
        {
            DataTable table = EnumDescription.Enum2Datatable(typeof(AppEnum.CommunicationProtocol));

            DataRow row = table.Rows[1];
            Assert.Equal("Ack/Nack", row["EnumDescription"]);
            Assert.Equal(4, row.ItemArray[1]);
            Assert.Equal("Ack/Nack", row["Index"]);
            Assert.Equal("Ack/Nack", row["Description"]);
            Assert.Equal(4, row["Value"]);
            Assert.Equal("Low", EnumDescription.Enum2Datatable(typeof(AppEnum.StopCondition)).Rows[0]["EnumDescription"]);
        }

        /// <summary>
        /// Messages and control texts follow the language, and English gives the designer text back.
        /// </summary>
        [Fact]
        public void LanguageSwitchesMessagesAndControlTexts()
        {
            Form form = new Form();
            form.Name = "AlarmHistoryForm";
            Button button = new Button();
            button.Name = "ClearBtn";
            button.Text = "C&lear";
            Label row = new Label();
            row.Name = "VTP4";
            form.Controls.Add(button);
            form.Controls.Add(row);
            try
            {
                Language.SetCurrentLanguage("zh-CN");
                Assert.Equal("错误", Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()));
                Language.SetLanguage(form);
                Assert.Equal("过热", row.Text);

                Language.SetCurrentLanguage("en-US");
                Assert.Equal("Error", Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()));
                Language.SetLanguage(form);
                Assert.Equal("Over temperature", row.Text);
                Assert.Equal("C&lear", button.Text);
            }
            finally
            {
                Language.SetCurrentLanguage("en-US");
            }
        }

        /// <summary>
        /// The motor editor stores the torque in its display unit from N·m (unit 4) and compares
        /// inertias in kg·m² (unit 3).
        /// </summary>
        [Fact]
        public void TorqueAndInertiaConvertBetweenUnits()
        {
            Assert.Equal(141.6119, Torque.ConvertTorque(1, 4, 0), 4);
            Assert.Equal(0.01, Torque.ConvertTorqueToNewtonMeter(1, 3), 10);
            Assert.Equal(1e-4, Inertia.ConvertInertia(1, 2, 3), 12);
            Assert.Equal(1.82899783e-5, Inertia.ConvertInertiaToKGM2(1, 1), 12);
        }
    }
}
