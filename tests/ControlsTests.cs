/*
 * Builds each main-window control on its own and checks its properties and events by raising its
 * protected On* handlers through Call, finding child controls by designer name. The grid test only
 * checks that cell text is stored and read back by row and column. Each test creates its own
 * control and shares no state with the others. Only the ControlModeSCL test puts its control on a
 * shown form, because that control fills its lists on Load.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using ELLATRO.STConfigurator.AppMain.ButtonList;
using ELLATRO.STConfigurator.AppMain.UserControls;
using ELLATRO.WinControl;
using Xunit;
using static ELLATRO.STConfigurator.Tests.TestHelper;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// The controls the main window is built from, and the grid stand-in.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// The values have gaps (0, 2, 5), so a test can tell a member's value from its position:
        /// StatusList lights an item by value, while ButtonList reports a position.
        /// </summary>
        private enum Bits { A = 0, B = 2, C = 5 }

        /// <summary>
        /// Every value is a power of two, so a Protocol value is a bit mask over these members.
        /// </summary>
        private enum Protocols { X = 2, Y = 4, Z = 8 }

        /// <summary>
        /// Searches the whole child tree, and Single throws if the name is missing or repeated, so
        /// a renamed designer field fails the test here.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void CommunicationSettingsReportTypeAddressAndPortAndRaiseTheirEvents()
        {
            CommunicationSettingsLite settings = new CommunicationSettingsLite();
            int portChanges = 0, addressChanges = 0;
            settings.SerialPortChanged += delegate { portChanges++; };
            settings.RS485AddressChanged += delegate { addressChanges++; };

            // Ethernet is switched on first, then the address with its port; the type reads
            // Ethernet, the port 7776 comes from the text after the colon, and the two assignments
            // together raise SerialPortChanged once.
            settings.EthernetOption = true;
            settings.IPAddress = "127.0.0.1:7776";
            Assert.Equal(CommunicationSettingsLite.EnumCommunicationTypeEx.Ethernet, settings.CommunicationType);
            Assert.Equal("127.0.0.1:7776", settings.IPAddress);
            Assert.Equal(7776, settings.PortNumber);
            Assert.Equal(1, portChanges);

            // An address typed by the user counts once Enter commits it.
            TextBox address = Find<TextBox>(settings, "txt_IPAddress");
            address.Text = "127.0.0.2";
            address.Modified = true;
            Call(address, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(2, portChanges);
            Assert.Equal("127.0.0.2:7776", settings.IPAddress);

            // Index 0 selects AllSupported. Together with the RS485 address below it raises one
            // more port change (3), and the address raises its own event once.
            settings.PortIndex = 0;
            Assert.Equal(CommunicationSettingsLite.EnumCommunicationTypeEx.AllSupported, settings.CommunicationType);
            settings.RS485Address = "3";
            Assert.Equal("3", settings.RS485Address);
            Assert.Equal(3, portChanges);
            Assert.Equal(1, addressChanges);
        }

        [Fact]
        public void TerminalRaisesCommandKeyPressWithTheTypedCommand()
        {
            SCLTerminal terminal = new SCLTerminal();
            string sent = null;
            // The handler reads Command only on Enter, so sent stays null until the '\r' press.
            terminal.CommandKepPress += delegate(object sender, KeyPressEventArgs e)
            {
                if (e.KeyChar == '\r')
                {
                    sent = terminal.Command;
                }
            };
            TextBox command = Find<TextBox>(terminal, "txt_Command");
            command.Text = "IP";
            Call(command, "OnKeyPress", new KeyPressEventArgs('I'));
            Assert.Null(sent);
            Call(command, "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal("IP", sent);
        }

        [Fact]
        public void StatusListLightsTheItemOfEachValue()
        {
            StatusList list = new StatusList();
            list.EnumStatusList = typeof(Bits);
            list.SetStatusByValue(2, StatusList.StatusColor.Red);
            list.SetStatusByValue(5, StatusList.StatusColor.Yellow);
            // The lamps come in member order: A (value 0) keeps Silver, B (2) turns red and C (5)
            // yellow, while value 1 matches no member and changes nothing.
            list.SetStatusByValue(1, StatusList.StatusColor.Green);   // no item has value 1
            Panel[] lamps = list.Controls.OfType<Panel>().ToArray();
            Assert.Equal(3, list.Count);
            Assert.Equal(new[] { "Silver", "Red", "Yellow" }, lamps.Select(l => l.BackColor.Name));
        }

        [Fact]
        public void MotionSimulationRaisesEachMotionEvent()
        {
            MotionSimulation motion = new MotionSimulation();
            string raised = string.Empty;
            motion.AbsoluteMoveClick += delegate { raised += "A"; };
            motion.AbsoluteStopClick += delegate { raised += "S"; };
            motion.RelativeCWMoveClick += delegate { raised += "R"; };
            motion.MovetoSensorClick += delegate { raised += "M"; };
            motion.StartHomeClick += delegate { raised += "H"; };
            motion.StopHomeClick += delegate { raised += "h"; };
            motion.CWJogMouseDown += delegate { raised += "J"; };
            motion.CWJogMouseUp += delegate { raised += "j"; };
            motion.CCWJogMouseDown += delegate { raised += "K"; };
            motion.CCWJogMouseUp += delegate { raised += "k"; };
            // The clicks are raised in the same order as the letters expected below.
            foreach (string button in new[] { "btn_AbsoluteMove", "btn_AbsoluteStop", "btn_RelativeCWMove", "btn_MovetoSensor", "btn_StartHome", "btn_StopHome" })
            {
                Call(Find<Button>(motion, button), "OnClick", EventArgs.Empty);
            }
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            foreach (string button in new[] { "btn_CWJog", "btn_CCWJog" })
            {
                Call(Find<Button>(motion, button), "OnMouseDown", press);
                Call(Find<Button>(motion, button), "OnMouseUp", press);
            }
            // Each letter appears once, in order, so each button raises only its own event, and
            // each jog button raises both its down and its up event.
            Assert.Equal("ASRMHhJjKk", raised);
        }

        [Fact]
        public void GridKeepsCellTextByRowAndColumn()
        {
            C1FlexGridClassic grid = new C1FlexGridClassic();
            // The leading 10 of the column info becomes the column count; the grid is then resized
            // below.
            grid.ColumnInfo = "10,1,0,0,0,90,Columns:";
            Assert.Equal(10, grid.Cols);
            grid.Cols = 3;
            grid.Rows = 4;
            grid.FixedRows = 1;
            grid.set_Cell(CellPropertySettings.flexcpText, 2, 1, "ABC");
            // An int is stored and reads back as the text "42"; rows and columns count from 0,
            // including the fixed row.
            grid.set_Cell(CellPropertySettings.flexcpText, 3, 0, 42);
            Assert.Equal("ABC", grid.get_Cell(CellPropertySettings.flexcpText, 2, 1));
            Assert.Equal("42", grid.get_Cell(CellPropertySettings.flexcpText, 3, 0));
            // A cell never set reads as an empty string, not null.
            Assert.Equal(string.Empty, grid.get_Cell(CellPropertySettings.flexcpText, 1, 1));
        }

        [Fact]
        public void ButtonListMakesOneButtonPerMemberAndReportsTheClickedIndex()
        {
            ButtonList list = new ButtonList();
            list.Height = 90;
            list.EnumButtonList = typeof(Bits);
            int clicked = -1;
            list.ButtonClick += delegate(int index, object sender, EventArgs e) { clicked = index; };
            Assert.Equal(3, list.Count);
            // The third button reports index 2 although member C has value 5: ButtonClick gives
            // the button's position.
            Call(list.Controls.OfType<Button>().ElementAt(2), "OnClick", EventArgs.Empty);
            Assert.Equal(2, clicked);
        }

        [Fact]
        public void ControlModeSclSettingsReachItsPropertiesAndRaiseItsEvents()
        {
            using (Form form = new Form())
            {
                ControlModeSCL scl = new ControlModeSCL();
                form.Controls.Add(scl);
                // The word order is set and the handler subscribed before Show, so an empty raised
                // string after Load shows that Load kept the value without raising
                // WordOrder32BitChanged.
                scl.WordOrder32Bit = ControlModeSCL.EnumWordOrder32Bit.LittleEndian;
                string raised = string.Empty;
                scl.WordOrder32BitChanged += delegate { raised += "W"; };
                form.Show();   // Load fills the word-order and axis lists, keeping the word order set
                Assert.Equal(ControlModeSCL.EnumWordOrder32Bit.LittleEndian, scl.WordOrder32Bit);
                Assert.Equal(string.Empty, raised);
                // The enum comes before Protocol, so the checked list has items to map bits onto.
                scl.EnumProtocol = typeof(Protocols);
                // 11 = 1+2+8, so X (2) and Z (8) are checked and Y (4) is not; bit 1 matches no
                // item.
                scl.Protocol = 1 + 2 + 8;
                scl.CommunicationProtocolChanged += delegate { raised += "P"; };
                scl.TransmitDelayChanged += delegate { raised += "T"; };
                scl.AxisHighLowChanged += delegate { raised += "A"; };
                CheckedListBox protocols = Find<CheckedListBox>(scl, "chcbl_CPLProtocol");
                Assert.Equal(new[] { true, false, true }, Enumerable.Range(0, 3).Select(protocols.GetItemChecked));
                // Checking Y and raising SelectedIndexChanged adds 4, giving 15, so the unmatched
                // bit 1 is kept.
                protocols.SetItemChecked(1, true);
                Call(protocols, "OnSelectedIndexChanged", EventArgs.Empty);
                Assert.Equal(1 + 2 + 4 + 8, scl.Protocol);

                scl.TransmitDelay = 35;
                // A delay of 35 is not kept as given; it reads back as 20.
                Assert.Equal(20, scl.TransmitDelay);
                scl.AxisHighLow = ControlModeSCL.EnumHighLowAddressSelect.UpperAddress;
                scl.WordOrder32Bit = ControlModeSCL.EnumWordOrder32Bit.BigEndian;
                Assert.Equal(ControlModeSCL.EnumHighLowAddressSelect.UpperAddress, scl.AxisHighLow);
                Assert.Equal(ControlModeSCL.EnumWordOrder32Bit.BigEndian, scl.WordOrder32Bit);
                // Each setter and the checklist raised its event once, in this order; W comes only
                // from the second word-order assignment, made after Load.
                Assert.Equal("PTAW", raised);
            }
        }
    }
}
