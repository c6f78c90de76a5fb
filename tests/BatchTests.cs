/*
 * Each test builds a Ui with an address list such as "5,6", connects and checks the stations, then
 * opens the batch form through a menu item and drives its grid. As the asserted cells show,
 * grid[column, row] is indexed by parameter number and station address. Expected values come from
 * the Parameter table's raw limits and decimal places.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using iB_Flow_SupportSoft;
using Xunit;

public class BatchTests
{
    /// <summary>
    /// Finds the form's dataGridView1 by name through Ui.Get.
    /// </summary>
    private static DataGridView Grid(Form form2)
    {
        return (DataGridView)Ui.Get(form2, "dataGridView1");
    }

    private static void Menu(Form form2, string item)
    {
        ((ToolStripMenuItem)Ui.Get(form2, item)).PerformClick();
    }

    private static void AltKey(DataGridView grid, Keys key)
    {
        // OnKeyDown is protected, so reflection calls it directly with Alt held, as if the grid
        // received a real Alt+arrow key press.
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(grid, new object[] { new KeyEventArgs(Keys.Alt | key) });
    }

    private static void Select(DataGridView grid, int column, int row)
    {
        // Clearing the selection first leaves this cell as the only selected one.
        grid.ClearSelection();
        grid.CurrentCell = grid[column, row];
        grid[column, row].Selected = true;
    }

    [Fact]
    public void BatchSettingShowsTheStationsReadAndKeepsValuesInRange()
    {
        using (Ui ui = new Ui("5,6"))
        {
            ui.ConnectAndCheck();
            ui.WithForm2("ParameterFileInportToolStripMenuItem", form2 =>
            {
                DataGridView grid = Grid(form2);
                // P0's initial raw value of 200 with 2 decimals shows as "2.00". Address 4 is not
                // in "5,6", so its row is empty and gray.
                Assert.Equal("2.00", grid[0, 5].Value);
                Assert.Null(grid[0, 4].Value);
                Assert.Equal(System.Drawing.Color.LightGray, grid.Rows[4].DefaultCellStyle.BackColor);
                Assert.NotEqual(System.Drawing.Color.LightGray, grid.Rows[5].DefaultCellStyle.BackColor);
                // P12 has enable set to false in the table and P25 has it set to true, so only
                // P25's column is visible.
                Assert.False(grid.Columns[12].Visible);
                Assert.True(grid.Columns[25].Visible);

                // 99 is above P0's maximum of 3000 raw, which is 30.00, so the cell is expected to
                // hold 30.
                grid[0, 6].Value = "99";
                Assert.Equal(30m, Convert.ToDecimal(grid[0, 6].Value));

                grid.CurrentCell = grid[16, 5];
                grid.BeginEdit(true);
                NumericUpDown editor = (NumericUpDown)grid.EditingControl;
                // P16 has a raw maximum of 3000 and 2 decimals, so the editor tops out at 30 with
                // two decimal places.
                Assert.Equal(30m, editor.Maximum);
                Assert.Equal(2, editor.DecimalPlaces);
                editor.Value = 2.5m;
                grid.EndEdit();
                Assert.Equal("2.50", grid[16, 5].Value);
                Menu(form2, "UndoToolStripMenuItem");
                Assert.Equal("2.00", grid[16, 5].Value);

                Select(grid, 1, 5);
                // One Alt+Up raises the cell by one raw step, which is 0.01 for P1, and Alt+Down
                // takes it back.
                AltKey(grid, Keys.Up);
                Assert.Equal("2.01", grid[1, 5].Value);
                Select(grid, 1, 5);
                AltKey(grid, Keys.Down);
                Assert.Equal("2.00", grid[1, 5].Value);
                grid[1, 5].Value = "1.50";
                Select(grid, 1, 5);
                AltKey(grid, Keys.Left);
                // After Alt+Left the cell is expected to equal 2, the same as the 2.00 in column 0
                // of this row.
                Assert.Equal(2m, Convert.ToDecimal(grid[1, 5].Value));
                grid[1, 5].Value = "abc";
                Select(grid, 1, 5);
                AltKey(grid, Keys.Up);
                // Alt+Up leaves non-numeric text untouched.
                Assert.Equal("abc", grid[1, 5].Value);
                form2.Close();
            });
        }
    }

    [Fact]
    public void EditsCanBeUndoneAndRedone()
    {
        using (Ui ui = new Ui("5,6"))
        {
            ui.ConnectAndCheck();
            ui.WithForm2("ParameterFileInportToolStripMenuItem", form2 =>
            {
                DataGridView grid = Grid(form2);
                Select(grid, 2, 5);
                // The copied value is P2's initial value: raw 10 with 2 decimals, shown as 0.10.
                Menu(form2, "CopyToolStripMenuItem");
                Select(grid, 2, 6);
                Menu(form2, "DelToolStripMenuItem");
                Assert.Equal("", grid[2, 6].Value);
                Menu(form2, "PasteToolStripMenuItem");
                Assert.Equal("0.10", grid[2, 6].Value);
                Menu(form2, "UndoToolStripMenuItem");
                Assert.Equal("", grid[2, 6].Value);
                // The second Undo reverts the delete and brings back the original 0.10. Both edits
                // are now undone, so the Undo item is disabled.
                Menu(form2, "UndoToolStripMenuItem");
                Assert.Equal("0.10", grid[2, 6].Value);
                Assert.False(((ToolStripMenuItem)Ui.Get(form2, "UndoToolStripMenuItem")).Enabled);
                // Redo reapplies the delete, and the paste stays in the redo history.
                Menu(form2, "RedoToolStripMenuItem");
                Assert.Equal("", grid[2, 6].Value);

                Select(grid, 3, 5);
                Menu(form2, "CutToolStripMenuItem");
                Assert.Equal("", grid[3, 5].Value);
                Select(grid, 3, 6);
                Menu(form2, "PasteToolStripMenuItem");
                Assert.Equal("0.10", grid[3, 6].Value);
                // The cut and paste are new edits, which empty the redo history, so Redo is
                // disabled.
                Assert.False(((ToolStripMenuItem)Ui.Get(form2, "RedoToolStripMenuItem")).Enabled);
                form2.Close();
            });
        }
    }

    [Fact]
    public void ParametersAreSavedToAndLoadedFromCsv()
    {
        // A unique file name in the temp folder keeps runs from sharing a file.
        string path = Path.Combine(Path.GetTempPath(), "batch-" + Guid.NewGuid().ToString("N") + ".csv");
        using (Ui ui = new Ui("5,6"))
        {
            ui.ConnectAndCheck();
            ui.WithForm2("ParameterFileInportToolStripMenuItem", form2 =>
            {
                Grid(form2)[0, 5].Value = "1.50";
                ui.FilePath = path;
                Menu(form2, "SaveToolStripMenuItem");
                form2.Close();
            });
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS"));
            Assert.StartsWith(",P0,P1,", lines[0]);
            Assert.EndsWith(",P31", lines[0]);
            Assert.StartsWith("stn.5,1.50,2.00,0.10,", lines[6]);
            Assert.Equal(17, lines.Length);

            // Station 6's P0 is changed to 3.25 in the file, so after opening it the grid must
            // show 3.25 while station 5 keeps the saved 1.50.
            File.WriteAllText(path, File.ReadAllText(path).Replace("stn.6,2.00", "stn.6,3.25"), Encoding.GetEncoding("Shift_JIS"));
            ui.Answer = DialogResult.Yes;
            ui.FilePath = path;
            ui.WithForm2("ParameterFileOpenToolStripMenuItem", form2 =>
            {
                Assert.Equal("3.25", Grid(form2)[0, 6].Value);
                Assert.Equal("1.50", Grid(form2)[0, 5].Value);
                // A file that holds only a header line is expected to report "Setting file error"
                // and leave parameterData with the 3.25 loaded earlier.
                File.WriteAllText(path, "stn,P0\r\n");
                ui.FilePath = path;
                Menu(form2, "OpenToolStripMenuItem");
                Assert.Contains("Setting file error", ui.Messages);
                Assert.Equal("3.25", ui.Get<string[,]>("parameterData")[6, 0]);
                form2.Close();
            });
        }
        File.Delete(path);
    }

    [Fact]
    public void SendWritesTheGridToTheConnectedStations()
    {
        using (Ui ui = new Ui("7"))
        {
            ui.ConnectAndCheck();
            ui.WithForm2("ParameterFileInportToolStripMenuItem", form2 =>
            {
                // P16 on station 7 is set to 3.00, which is raw 300.
                Grid(form2)[16, 7].Value = "3.00";
                ((Button)Ui.Get(form2, "button_Send")).PerformClick();
            });
            // The read button turning enabled again is taken as the sign that the send has
            // finished. Reading the parameters back should then show 3 in field 16.
            Ui.Assert(Ui.WaitFor(() => ui.Get<Button>("button_GetParameter").Enabled), "sent");
            NumericUpDown[] fields = ui.Get<NumericUpDown[]>("numericUpDown_Parameter");
            ui.Click("button_GetParameter");
            Ui.Assert(Ui.WaitFor(() => fields[16].Value == 3m), "read back");
        }
    }
}
