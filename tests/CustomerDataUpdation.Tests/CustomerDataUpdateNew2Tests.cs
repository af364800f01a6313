/*
 * Drives the second update screen through its area, relation, religion and other update types by
 * choosing combo entries, editing grid cells and pressing update, then compares the messages shown
 * and the rows written to the test database. Each test opens its own TestDatabase and runs the
 * screen inside a Ui.Run callback, and the database asserts run after that callback returns. Row
 * indexes 0 to 2 refer to the three members the grid loads, and unticking ChkSelect on a row keeps
 * an update away from that row.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace CustomerDataUpdation.Tests
{
    public class CustomerDataUpdateNew2Tests
    {
        [Fact]
        public void AreaUpdateWritesTheSubAreaToTheCheckedMembersCommunicationAddress()
        {
            using (TestDatabase db = new TestDatabase())
            {
                Ui ui = Ui.Run(u =>
                {
                    Screen2 screen = new Screen2();
                    screen.Start();
                    screen.Choose("cmbUpdateFields", "Area");
                    // The area type lists three rows, one per member, and the later row indexes
                    // refer to them in this order.
                    Assert.Equal(3, screen.Grid.Rows.Count);
                    screen.Choose("cmbSubFields", "Navrangpura");
                    ComboBox subAreas = Private.Get<ComboBox>(screen, "cmbSubArea");
                    // The sub-area list for the chosen area holds the -select- placeholder
                    // followed by that area's single sub-area.
                    Assert.Equal(new object[] { "-select-", "CG Road" }, new System.Collections.ArrayList(subAreas.Items).ToArray());
                    // Pressing update while the placeholder is still chosen is refused with the
                    // first expected message.
                    screen.PressUpdate();
                    screen.Choose("cmbSubArea", "CG Road");
                    // Unticking rows 1 and 2 leaves only row 0 ticked, so only its communication
                    // address takes the new sub-area.
                    screen.Grid.Rows[1].Cells["ChkSelect"].Value = false;
                    screen.Grid.Rows[2].Cells["ChkSelect"].Value = false;
                    screen.PressUpdate();
                    // After the save, row 0 of the grid shows the area and the sub-area side by
                    // side.
                    Assert.Equal("Navrangpura CG Road", screen.Grid.Rows[0].Cells["AreaName"].Value + " " + screen.Grid.Rows[0].Cells["SubAreaName"].Value);
                });
                Assert.Equal(new[] { "Please select Sub-Area.", "Data Updated Successfully." }, ui.Messages);
                // AddrID 1 now holds sub-area ID 3, while AddrID 3 keeps ID 2 because the update
                // did not reach it.
                Assert.Equal(3L, db.Scalar("SELECT SubAreaID FROM UCAddrMast WHERE AddrID = 1"));
                Assert.Equal(2L, db.Scalar("SELECT SubAreaID FROM UCAddrMast WHERE AddrID = 3"));
            }
        }

        [Fact]
        public void RelationUpdateSkipsSelectRowsAndWritesTheRest()
        {
            using (TestDatabase db = new TestDatabase())
            {
                Ui ui = Ui.Run(u =>
                {
                    Screen2 screen = new Screen2();
                    screen.Start();
                    screen.Choose("cmbUpdateFields", "Relation");
                    // The first press writes the new relation for MembID 2.
                    screen.Grid.Rows[1].Cells["cmbRelation"].Value = "Daughter";
                    screen.PressUpdate();
                    // Setting the same cell back to the placeholder puts a -select- row into the
                    // second press.
                    screen.Grid.Rows[1].Cells["cmbRelation"].Value = "-select-";
                    screen.PressUpdate();
                });
                // The second press yields two messages: the relation prompt for the -select- row,
                // then a success for the rows that remain.
                Assert.Equal(new[] { "Data Updated Successfully.", "Please Select Relation.", "Data Updated Successfully." }, ui.Messages);
                // RelaCode 4 from the first press survives, so the skipped row was not
                // overwritten.
                Assert.Equal(4L, db.Scalar("SELECT RelaCode FROM UCGrouDeta WHERE MembID = 2"));
            }
        }

        [Fact]
        public void ReligionUpdateWritesTheChosenReligionAndRefusesSelect()
        {
            using (TestDatabase db = new TestDatabase())
            {
                Ui ui = Ui.Run(u =>
                {
                    Screen2 screen = new Screen2();
                    screen.Start();
                    screen.Choose("cmbUpdateFields", "Religion");
                    // Pressing update before any religion is chosen in cmbSubFields is refused.
                    screen.PressUpdate();
                    screen.Choose("cmbSubFields", "Jain");
                    // Unticking row 0 keeps MembID 1 at its old religion code.
                    screen.Grid.Rows[0].Cells["ChkSelect"].Value = false;
                    screen.PressUpdate();
                });
                Assert.Equal(new[] { "Please Select Religion.", "Data Updated Successfully." }, ui.Messages);
                // group_concat over the members in MembID order packs the three ReliCode values
                // into one string: member 1 keeps 1, and members 2 and 3 take 2.
                Assert.Equal("1 2 2", db.Scalar("SELECT group_concat(ReliCode, ' ') FROM (SELECT ReliCode FROM UCGrouDeta ORDER BY MembID)"));
                // The religion update leaves the language code untouched.
                Assert.Equal(1L, db.Scalar("SELECT LangCode FROM UCGrouDeta WHERE MembID = 2"));
            }
        }

        [Fact]
        public void OtherUpdateWritesGroupMemberAndTelAndSkipsABirthDateMovedOverSixMonths()
        {
            using (TestDatabase db = new TestDatabase())
            {
                // Setting the stored date before the screen loads makes member 3's grid row carry
                // the zero date.
                db.Execute("UPDATE UCGrouDeta SET BirtDate = '1899-12-30 00:00:00' WHERE MembID = 3");
                Ui ui = Ui.Run(u =>
                {
                    // A stored zero date is no birthdate, under a month/day/year culture too.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    Screen2 screen = new Screen2();
                    screen.Start();
                    screen.Choose("cmbUpdateFields", "Other");
                    // Moving member 1's birthdate from 1970-05-10 to 1971-03-10 is a ten-month
                    // change, over the six-month limit, so this row is refused.
                    screen.Grid.Rows[0].Cells["DOB Record"].Value = new DateTime(1971, 3, 10);
                    screen.Grid.Rows[0].Cells["Personal Mobile"].Value = "9333333333";
                    screen.Grid.Rows[1].Cells["Office Mobile"].Value = "9444444444";
                    screen.Grid.Rows[1].Cells["Personal Email"].Value = "sita@mail.com";
                    screen.Grid.Rows[2].Cells["Office Mobile"].Value = "9555555555";
                    screen.PressUpdate();
                });
                Assert.Equal(new[] { "Changed Birthdate difference should not be more/less than 6 months.", "Data Updated Successfully." }, ui.Messages);
                // Row 0 keeps its old mobile as well as its old birthdate, so none of the refused
                // row's cells were written.
                Assert.Equal("9000000001 1970-05-10 00:00:00", db.Scalar("SELECT PersMobi || ' ' || BirtDate FROM UCGrouDeta WHERE MembID = 1"));
                Assert.Equal("9444444444 sita@mail.com", db.Scalar("SELECT BusiMobi || ' ' || PersEmai FROM UCGrouDeta WHERE MembID = 2"));
                // The G001 group row takes member 2's personal mobile and new personal email; the
                // office mobile edited on that row does not reach it.
                Assert.Equal("9000000002 sita@mail.com", db.Scalar("SELECT Mobi1 || ' ' || EmaiTo FROM UCGrouMast WHERE GrouCode = 'G001'"));
                // The Tel row for G001 carries the same mobile and email pair.
                Assert.Equal("9000000002 sita@mail.com", db.Scalar("SELECT PAGER_NO || ' ' || EMAIL FROM Tel WHERE FAMILYCODE = 'G001'"));
                // Row 2's office mobile is saved even though its stored birthdate is the zero
                // date.
                Assert.Equal("9555555555", db.Scalar("SELECT BusiMobi FROM UCGrouDeta WHERE MembID = 3"));
            }
        }

        [Fact]
        public void GroupFilterWithNothingChosenEmptiesTheGridAndSelectAllUnticksEveryRow()
        {
            using (new TestDatabase())
            {
                Ui.Run(ui =>
                {
                    Screen2 screen = new Screen2();
                    screen.Start();
                    screen.Choose("cmbUpdateFields", "Relation");
                    Button filter = Private.Get<Button>(screen, "ultraFilterGroupCode");
                    ui.OnDialog = Ui.TickFilterRows("LookUpDescription", "G002");
                    filter.PerformClick();
                    // Filtering on G002 alone leaves a single row.
                    Assert.Equal(1, screen.Grid.Rows.Count);
                    Assert.Equal("Kiran Patel", screen.Grid.Rows[0].Cells["Member Name"].Value);
                    ui.OnDialog = Ui.TickFilterRows("LookUpDescription");
                    filter.PerformClick();
                    // An empty choice in the filter empties the grid rather than showing every
                    // row.
                    Assert.Equal(0, screen.Grid.Rows.Count);
                    ui.OnDialog = Ui.TickFilterRows("LookUpDescription", "G001", "G002");
                    filter.PerformClick();
                    // Choosing both groups brings all three rows back.
                    Assert.Equal(3, screen.Grid.Rows.Count);
                    // With no update type there is no query: the grid keeps its rows.
                    screen.Choose("cmbUpdateFields", "-select-");
                    ui.OnDialog = Ui.TickFilterRows("LookUpDescription", "G002");
                    filter.PerformClick();
                    Assert.Equal(3, screen.Grid.Rows.Count);
                    CheckBox selectAll = Private.Get<CheckBox>(screen, "chkSelectAll");
                    selectAll.Focus();
                    selectAll.Checked = false;
                    // Unticking select-all clears ChkSelect on every row.
                    foreach (DataGridViewRow row in screen.Grid.Rows)
                    {
                        Assert.Equal(false, row.Cells["ChkSelect"].Value);
                    }
                    // Raising the close handler directly disposes the screen.
                    Private.Raise(screen, "btnClose_Click");
                    Assert.True(screen.IsDisposed);
                });
            }
        }
    }
}
