/*
 * Exercises the first update screen, which switches between area, relation, religion and other
 * modes through radio buttons. The tests check its filters, validations, popups and saved rows
 * against a fresh TestDatabase for each test. Cells are edited by row index and column name, and
 * each press of update is judged by the expected message sequence and by SQL queries run
 * afterwards. Rows 0 to 2 are the three members, and edits meant for MembID 2 go to row 1.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace CustomerDataUpdation.Tests
{
    public class CustomerDataUpdationTests
    {
        [Fact]
        public void RelationModeWritesTheChosenRelationAndRefusesSelect()
        {
            using (TestDatabase db = new TestDatabase())
            {
                Ui ui = Ui.Run(u =>
                {
                    Screen1 screen = new Screen1();
                    screen.Start();
                    screen.Check("rdbtnRelation");
                    // Relation mode loads all three members.
                    Assert.Equal(3, screen.Grid.Rows.Count);
                    screen.Edit(1, "cmbRelation", "Son");
                    screen.PressUpdate();
                    // Choosing Son writes RelaCode 3 for MembID 2 at once, and the test checks
                    // this before the run ends.
                    Assert.Equal(3L, db.Scalar("SELECT RelaCode FROM UCGrouDeta WHERE MembID = 2"));
                    // Putting the same row back to -select- makes the second press fail with the
                    // relation prompt.
                    screen.Edit(1, "cmbRelation", "-select-");
                    screen.PressUpdate();
                });
                Assert.Equal(new[] { "Data Updated Successfully.", "Please Select Relation." }, ui.Messages);
                // The refusal left the earlier RelaCode 3 in place.
                Assert.Equal(3L, db.Scalar("SELECT RelaCode FROM UCGrouDeta WHERE MembID = 2"));
            }
        }
    
        [Fact]
        public void GroupCodeFilterKeepsItsMembersInEveryMode()
        {
            using (new TestDatabase())
            {
                Ui.Run(ui =>
                {
                    Screen1 screen = new Screen1();
                    screen.Start();
                    Assert.Equal(3, screen.Grid.Rows.Count);
                    ui.OnDialog = Ui.TickFilterRows("LookUpCode", "G002");
                    Private.Get<Button>(screen, "ultraFilterGroupCode").PerformClick();
                    // After filtering on code G002 the filter button shows the chosen code as its
                    // text.
                    Assert.Equal("G002", Private.Get<Button>(screen, "ultraFilterGroupCode").Text);
                    // Each mode switch reloads the grid, and every mode keeps the group filter, so
                    // each mode lists only the one G002 member.
                    foreach (string mode in new[] { "rdbtnArea", "rdbtnRelation", "rdbtnReligion", "rdbtnOther" })
                    {
                        screen.Check(mode);
                        Assert.Equal(1, screen.Grid.Rows.Count);
                        Assert.Equal("Kiran", screen.Grid.Rows[0].Cells["Member Name"].Value);
                    }
                });
            }
        }

        [Fact]
        public void AreaFiltersNarrowTheGridAndUpdateWritesTheSubAreaToTheTickedAddresses()
        {
            using (TestDatabase db = new TestDatabase())
            {
                Ui ui = Ui.Run(u =>
                {
                    Screen1 screen = new Screen1();
                    screen.Start();
                    // Filtering on a single area leaves one row.
                    u.OnDialog = Ui.TickFilterRows("LookUpDescription", "Navrangpura");
                    Private.Get<Button>(screen, "ultraFilterArea").PerformClick();
                    Assert.Equal(1, screen.Grid.Rows.Count);
                    Assert.Equal("Kiran", screen.Grid.Rows[0].Cells["Member Name"].Value);

                    // Choosing a target area fills the sub-area list with the placeholder and that
                    // area's two sub-areas.
                    screen.Choose("cmbArea", "Andheri");
                    ComboBox subAreas = Private.Get<ComboBox>(screen, "cmbSubArea");
                    Assert.Equal(new object[] { "-select-", "Andheri East", "Andheri West" }, new System.Collections.ArrayList(subAreas.Items).ToArray());
                    // Choosing a sub-area fills the city, state, country and pincode labels, which
                    // are joined here so they can be compared in one step.
                    screen.Choose("cmbSubArea", "Andheri West");
                    Assert.Equal("Mumbai Maharashtra India 400058", string.Join(" ", Private.Get<Label>(screen, "lblCity").Text,
                        Private.Get<Label>(screen, "lblState").Text, Private.Get<Label>(screen, "lblCountry").Text, Private.Get<Label>(screen, "lblPincode").Text));

                    screen.Edit(0, "ChkSelect", true);
                    // With neither Residence nor Office ticked, the update is refused with the
                    // address-type prompt.
                    screen.PressUpdate();
                    Private.Get<CheckBox>(screen, "chkResidence").Checked = true;
                    // Residence picks the address type, and Include makes the save carry the
                    // labels' city, state, country and pincode along with the sub-area, as the
                    // AddrID 5 query below confirms.
                    Private.Get<CheckBox>(screen, "chkInclude").Checked = true;
                    // The refused update reloaded the grid, and the target area cleared the area filter.
                    Assert.Equal("Kiran", screen.Grid.Rows[2].Cells["Member Name"].Value);
                    // Only row 2 is ticked for the update that succeeds.
                    screen.Edit(2, "ChkSelect", true);
                    screen.PressUpdate();
                    screen.Choose("cmbSubArea", "-select-");
                    // Putting the sub-area back to -select- is refused with the sub-area prompt,
                    // the third expected message.
                    screen.PressUpdate();
                });
                Assert.Equal(new[] { "Please select Address Type(Residence/Office).", "Data Updated Successfully.", "Please select Sub-Area." }, ui.Messages);
                // AddrID 5 now holds sub-area 2 together with the label values: the city, state ID
                // 1, country ID 1 and the pincode.
                Assert.Equal("2 Mumbai 1 1 400058", db.Scalar("SELECT SubAreaID || ' ' || City || ' ' || StatID || ' ' || CounID || ' ' || Pincode FROM UCAddrMast WHERE AddrID = 5"));
                // AddrID 6 was not chosen and keeps sub-area 3.
                Assert.Equal(3L, db.Scalar("SELECT SubAreaID FROM UCAddrMast WHERE AddrID = 6"));
            }
        }

        [Fact]
        public void SubAreaFilterNarrowsTheGridAndUpdateWithoutIncludeWritesOnlyTheSubArea()
        {
            using (TestDatabase db = new TestDatabase())
            {
                Ui ui = Ui.Run(u =>
                {
                    Screen1 screen = new Screen1();
                    screen.Start();
                    u.OnDialog = Ui.TickFilterRows("LookUpDescription", "Andheri West");
                    Private.Get<Button>(screen, "ultraFilterSubArea").PerformClick();
                    // The sub-area filter leaves a single row.
                    Assert.Equal(1, screen.Grid.Rows.Count);
                    Assert.Equal("Sita", screen.Grid.Rows[0].Cells["Member Name"].Value);
                    screen.Choose("cmbArea", "Navrangpura");
                    screen.Choose("cmbSubArea", "CG Road");
                    // Office is ticked here but Include is not.
                    Private.Get<CheckBox>(screen, "chkOffice").Checked = true;
                    screen.Edit(0, "ChkSelect", true);
                    screen.PressUpdate();
                });
                Assert.Equal(new[] { "Data Updated Successfully." }, ui.Messages);
                // AddrID 4 takes sub-area 3 but keeps its old city and pincode, because without
                // Include only the sub-area is written.
                Assert.Equal("3 Mumbai 400069", db.Scalar("SELECT SubAreaID || ' ' || City || ' ' || Pincode FROM UCAddrMast WHERE AddrID = 4"));
                // AddrID 3 keeps sub-area 2.
                Assert.Equal(2L, db.Scalar("SELECT SubAreaID FROM UCAddrMast WHERE AddrID = 3"));
            }
        }

        [Fact]
        public void ReligionModeWritesReligionAndLanguageAndRefusesSelect()
        {
            using (TestDatabase db = new TestDatabase())
            {
                Ui ui = Ui.Run(u =>
                {
                    Screen1 screen = new Screen1();
                    screen.Start();
                    screen.Check("rdbtnReligion");
                    screen.Edit(1, "cmbReligion", "Jain");
                    screen.Edit(1, "cmbLanguage", "Gujarati");
                    // Religion and language are set together on row 1 and saved in one press.
                    screen.PressUpdate();
                    screen.Edit(1, "cmbLanguage", "-select-");
                    // A -select- language by itself is enough to refuse the update.
                    screen.PressUpdate();
                    // A database error while saving is shown, and success is not.
                    db.Execute("CREATE TRIGGER NoWrite BEFORE UPDATE ON UCGrouDeta BEGIN SELECT RAISE(ABORT, 'write refused'); END");
                    screen.Edit(1, "cmbLanguage", "Hindi");
                    screen.PressUpdate();
                });
                // Three presses produce exactly three messages, so the failing save shows its
                // error and no success message follows it.
                Assert.Equal(3, ui.Messages.Count);
                Assert.Equal(new[] { "Data Updated Successfully.", "Please Select Language." }, ui.Messages.GetRange(0, 2));
                // The third message carries the abort text raised by the trigger.
                Assert.Contains("write refused", ui.Messages[2]);
                // Member 2 keeps the codes from the first save, because the refused press and the
                // failed press wrote nothing.
                Assert.Equal("2 2", db.Scalar("SELECT ReliCode || ' ' || LangCode FROM UCGrouDeta WHERE MembID = 2"));
            }
        }

        [Fact]
        public void OtherModeWritesMemberTelAndAadhaarRowsWithNoPopupForAnUnheldPan()
        {
            using (TestDatabase db = new TestDatabase())
            {
                Ui ui = Ui.Run(u =>
                {
                    Screen1 screen = new Screen1();
                    screen.Start();
                    screen.Check("rdbtnOther");
                    screen.Edit(1, "Mobile2", "9111111111");
                    screen.Edit(1, "Email CC", "sita@work.com");
                    screen.Edit(1, "AdhaarCardNo", "777788889999");
                    screen.Edit(1, "FName", "Hari");
                    screen.Edit(1, "DOB Record", new DateTime(1975, 10, 20));
                    // The row 1 edits cover member columns, Aadhaar columns and a PAN that no
                    // other member holds.
                    screen.Edit(1, "PAN", "LMNOP1111Q");
                    // Any popup fails the test, so a PAN that no other member holds must save
                    // without the duplicate-PAN popup.
                    u.OnDialog = popup => { throw new InvalidOperationException("popup shown"); };
                    screen.PressUpdate();
                });
                Assert.Equal(new[] { "Data Updated Successfully." }, ui.Messages);
                // Mobile2 and Email CC are stored in BusiMobi and BusiEmai, next to the new
                // birthdate.
                Assert.Equal("9111111111 sita@work.com 1975-10-20 00:00:00",
                    db.Scalar("SELECT BusiMobi || ' ' || BusiEmai || ' ' || BirtDate FROM UCGrouDeta WHERE MembID = 2"));
                Assert.Equal("LMNOP1111Q", db.Scalar("SELECT PAN FROM UCGrouDeta WHERE MembID = 2"));
                // The Aadhaar number and first name go to ULGrouDeta, a separate table keyed by
                // MembID.
                Assert.Equal("777788889999 Hari", db.Scalar("SELECT AdhaarCardNo || ' ' || FName FROM ULGrouDeta WHERE MembID = 2"));
                // These edits leave PAGER_NO in the G001 Tel row unchanged.
                Assert.Equal("9000000002", db.Scalar("SELECT PAGER_NO FROM Tel WHERE FAMILYCODE = 'G001'"));
            }
        }

        [Fact]
        public void OtherModeRefusesBirthDatesMovedOverSixMonthsOrInTheFuture()
        {
            using (TestDatabase db = new TestDatabase())
            {
                db.Execute("UPDATE UCGrouDeta SET BirtDate = '1899-12-30 00:00:00' WHERE MembID = 3");
                Ui ui = Ui.Run(u =>
                {
                    // A stored zero date is no birthdate, under a month/day/year culture too.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    Screen1 screen = new Screen1();
                    screen.Start();
                    screen.Check("rdbtnOther");
                    // Moving row 0 from 1970-05-10 to 1971-01-10 is an eight-month change, so the
                    // first press is refused with the six-month message.
                    screen.Edit(0, "DOB Record", new DateTime(1971, 1, 10));
                    screen.PressUpdate();
                    // A date two days after today is refused with the future-date message.
                    screen.Edit(2, "DOB Record", DateTime.Today.AddDays(2));
                    screen.PressUpdate();
                    // Unticking row 0 drops its refused edit, so the third press saves row 2
                    // alone.
                    screen.Edit(0, "ChkSelect", false);
                    // A past date is accepted for member 3 without any six-month comparison
                    // against its stored value.
                    screen.Edit(2, "DOB Record", new DateTime(1980, 1, 1));
                    screen.PressUpdate();
                });
                Assert.Equal(new[] { "Changed Birthdate difference should not be more/less than 6 months.", "DOB Record should not be greater than current date.", "Data Updated Successfully." }, ui.Messages);
                // Concatenating with an empty string returns the stored date as text, and member 1
                // still has its original birthdate.
                Assert.Equal("1970-05-10 00:00:00", db.Scalar("SELECT BirtDate || '' FROM UCGrouDeta WHERE MembID = 1"));
                Assert.Equal("1980-01-01 00:00:00", db.Scalar("SELECT BirtDate || '' FROM UCGrouDeta WHERE MembID = 3"));
            }
        }

        [Fact]
        public void DuplicatePanShowsThePopupWithTheOtherMemberAndOkWritesTheEdit()
        {
            using (TestDatabase db = new TestDatabase())
            {
                // The popup's grid is captured so that its row count can be checked after the run.
                DataGridView listed = null;
                Ui ui = Ui.Run(u =>
                {
                    Screen1 screen = new Screen1();
                    screen.Start();
                    screen.Check("rdbtnOther");
                    // The PAN entered on row 1 is already held by another member.
                    screen.Edit(1, "PAN", "PQRST6789Z");
                    u.OnDialog = popup =>
                    {
                        listed = Ui.Find<DataGridView>(popup);
                        // The popup lists the other holder by group code and member name in its
                        // Existing columns.
                        Assert.Equal("G002 Kiran", listed.Rows[0].Cells["Existing GroupCode"].Value + " " + listed.Rows[0].Cells["Existing Member Name"].Value);
                        // Setting DialogResult to OK accepts the popup, and the save goes ahead.
                        popup.DialogResult = DialogResult.OK;
                    };
                    screen.PressUpdate();
                });
                // The popup listed exactly one other member.
                Assert.Equal(1, listed.Rows.Count);
                Assert.Equal(new[] { "Data Updated Successfully." }, ui.Messages);
                Assert.Equal("PQRST6789Z", db.Scalar("SELECT PAN FROM UCGrouDeta WHERE MembID = 2"));
            }
        }

        [Fact]
        public void HeaderBoxTicksEveryRowAndAnEditedCellTicksItsRow()
        {
            using (new TestDatabase())
            {
                Ui.Run(ui =>
                {
                    Screen1 screen = new Screen1();
                    screen.Start();
                    screen.Check("rdbtnOther");
                    Label count = Private.Get<Label>(screen, "lblRowCount");
                    // In other mode no row starts ticked, and the label shows the ticked rows over
                    // the total.
                    Assert.Equal("Selected Rows: 0/3", count.Text);
                    screen.Edit(2, "Mobile2", "9222222222");
                    Assert.Equal(true, screen.Grid.Rows[2].Cells["ChkSelect"].Value);
                    // Editing a cell ticks its row and raises the count to 1/3.
                    Assert.Equal("Selected Rows: 1/3", count.Text);
                    // The SMS header box changes every row, and each changed row is ticked.
                    CheckBox sms = Private.Get<CheckBox>(screen, "HeaderChkSMSPer");
                    sms.Checked = true;
                    // After Checked is set, the header's mouse-click handler is called directly
                    // with a left-click argument, as a click would do.
                    Private.Call(screen, "HeaderChkSendSMSOnPers_MouseClick", sms, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // Row 1 was ticked by the SMS header change.
                    Assert.Equal(true, screen.Grid.Rows[1].Cells["ChkSelect"].Value);
                    CheckBox header = Private.Get<CheckBox>(screen, "HeaderChkSelect");
                    header.Checked = true;
                    Private.Call(screen, "HeaderChkSelectAll_MouseClick", header, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // The select header's handler ticks all three rows.
                    Assert.Equal("Selected Rows: 3/3", count.Text);
                });
            }
        }

        [Fact]
        public void CloseAsksWhenTheGridHasRows()
        {
            using (new TestDatabase())
            {
                Screen1 screen = null;
                Ui ui = Ui.Run(u =>
                {
                    screen = new Screen1();
                    screen.Start();
                    // Answering No to the exit question keeps the screen open.
                    u.Answer = DialogResult.No;
                    Private.Raise(screen, "btnClose_Click");
                    Assert.True(screen.Visible);
                });
                // The exit question is the only message.
                Assert.Equal(new[] { "Do you want exit Customer Batch Updation Application?" }, ui.Messages);
            }
        }
    }
}
