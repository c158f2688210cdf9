/*
 * Opens the main window through MainFormTestBase against a DriveSimulator and checks what loading
 * leaves behind: a register grid filled from the database rows with Servo_YN = 1, and an open
 * Ethernet link in AppSettings that answers an SCL command.
 */
using System.Data;
using C1.Win.C1FlexGrid.Classic;
using ELLATRO.Communication;
using ELLATRO.STConfigurator.BLL;
using Xunit;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// The start of the program: the main window as Program.Main opens it, against the drive stand-in.
    /// </summary>
    [Collection("Drive link")]
    public class MainFormTests : MainFormTestBase
    {
        [Fact]
        public void LoadFillsTheRegisterGridAndOpensTheLinkToTheDrive()
        {
            string err;
            DataTable registers = new DataRegisters().GetDataRegistersList("Servo_YN = 1", out err);
            // Row 0 of the grid is its header, so the grid has one row more than the table, and
            // row 1, column 0 shows the first register's code.
            Assert.Equal(registers.Rows.Count + 1, m_Form.grd_DataRegister.Rows);
            Assert.Equal(registers.Rows[0]["RegisterCode"].ToString(), m_Form.grd_DataRegister.get_Cell(CellPropertySettings.flexcpText, 1, 0).ToString());

            CommunicationWrapper link = AppSettings.CurrentCommunicationWrapper;
            Assert.Equal(CommunicationType.Ethernet, link.CommunicationType);
            Assert.True(link.IsOpen);
            Assert.NotEqual(string.Empty, link.ExecuteSCLCommandWithResponse("VER"));
        }
    }
}
