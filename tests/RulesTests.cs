/*
 * Checks the program's rules without the window: parameter text conversions, command ids, queue
 * defaults and hex station names, the auto-setting level search, port name sorting and the
 * undo/redo history with its change events. Each test builds its own objects, and the assembly
 * attribute turns off parallel runs, since the window tests share one message loop and saved
 * settings.
 */
using System;
using System.Collections.Generic;
using iB_Flow_SupportSoft;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RulesTests
{
    [Fact]
    public void ParameterConversionsRoundTripAndRefuseOutOfRange()
    {
        // Display text carries two decimals for index 0 and one for index 4, and send text drops
        // the point: "2.50" becomes "250" and "500" is shown as "50.0".
        Parameter parameter = new Parameter();
        Assert.Equal("2.50", parameter.ConvertToDisplayText("250", 0));
        Assert.Equal("50.0", parameter.ConvertToDisplayText("500", 4));
        Assert.Equal("250", parameter.ConvertToSendText("2.50", 0));
        Assert.Equal("", parameter.ConvertToDisplayText(null, 0));
        Assert.Null(parameter.ConvertToSendText("abc", 0));
        Assert.Null(parameter.ConvertToSendText("30.01", 0));
        Assert.Null(parameter.ConvertToSendText("-0.1", 4));
        Assert.Throws<FormatException>(() => parameter.ConvertToDisplayText("x", 0));
    }

    [Fact]
    public void CommandNamesTimeoutsAndHexStations()
    {
        Command command = new Command();
        Assert.Equal(Command.Name.MoveMotor, command.CommandIdToCommandName(3210));
        Assert.Equal(Command.Name.GetParameter, command.CommandIdToCommandName(1005));
        Assert.Equal(Command.Name.SetParameter, command.CommandIdToCommandName(2099));
        Assert.Equal(Command.Name.CorrectCount, command.CommandIdToCommandName(5021));
        // 2099 still maps to SetParameter while 2100 fails to parse, so the ranges tested end
        // before 2100.
        Assert.Equal(Command.Name.ParseError, command.CommandIdToCommandName(2100));

        // Station text is read as hex, so "a" and "A" both give station 10; a non-hex "g" throws a
        // FormatException.
        command.Enqueue("a", 3320, -12000);
        command.Enqueue((object)"A", 0, 0);
        command.Enqueue(1, 1000, 0);
        Command.QueueData move = command.Dequeue();
        // Each item ends up with the timeout and retry count asserted here, not those passed in:
        // -12000 becomes 15000, 0 becomes 100 and 1000 becomes 500 with 5 retries.
        Assert.Equal(new[] { 10, 15000, 0 }, new[] { move.station, move.time_out, move.retry });
        Command.QueueData check = command.Dequeue();
        Assert.Equal(new[] { 10, 100, 0 }, new[] { check.station, check.time_out, check.retry });
        Command.QueueData read = command.Peek();
        Assert.Equal(new[] { 1, 500, 5 }, new[] { read.station, read.time_out, read.retry });
        Assert.Throws<FormatException>(() => command.Enqueue("g", 0, 0));
    }

    // Runs the search against a plant whose travel time falls as the level opens.
    private static AutoSettingCalc.AutoSettingResult Search(AutoSettingCalc calc, Func<int, int> plant, out int level)
    {
        // The search feeds each measured time back and moves by the step the calc returns,
        // stopping at the first result other than NextStep; fifty steps without one count as a
        // failure.
        level = calc.InitLevel();
        for (int i = 0; i < 50; i++)
        {
            AutoSettingCalc.AutoSettingResult result = calc.calcAutoSetting(plant(level));
            if (result != AutoSettingCalc.AutoSettingResult.NextStep)
            {
                return result;
            }
            level += calc.getMoveLevel();
            Assert.True(Math.Abs(calc.getMoveLevel()) <= calc.LimitLevel());
        }
        throw new Exception("no end");
    }

    [Fact]
    public void AutoSettingFindsTheLevelAndStopsAtItsLimits()
    {
        AutoSettingCalc calc = new AutoSettingCalc();
        int level;
        calc.initialize(200, 500, 800, 100, 100, 10);
        // With time 60000 / level, 200 needs level 300, and the found level must give a time
        // within 190 to 210.
        Assert.Equal(AutoSettingCalc.AutoSettingResult.FoundEnd, Search(calc, l => 60000 / l, out level));
        Assert.InRange(60000 / level, 190, 210);
        Assert.Equal(level, calc.getOpenLevel());

        // A target of 50 would need level 1200, beyond the 800 limit, so the search stops there
        // and reports MaxLevelOver.
        calc.initialize(50, 500, 800, 100, 100, 5);
        Assert.Equal(AutoSettingCalc.AutoSettingResult.MaxLevelOver, Search(calc, l => 60000 / l, out level));
        Assert.Equal(800, calc.getOpenLevel());

        // A target of 1000 would need level 60, below the 100 limit, so the search stops at 100.
        calc.initialize(1000, 500, 800, 100, 100, 5);
        Assert.Equal(AutoSettingCalc.AutoSettingResult.MinLevelOver, Search(calc, l => 60000 / l, out level));
        Assert.Equal(100, calc.getOpenLevel());

        calc.initialize(200, 500, 800, 100, 100, 10);
        // The time jumps from 250 straight to 150 at level 301, never landing near 200, so the
        // search ends with NotFound.
        Assert.Equal(AutoSettingCalc.AutoSettingResult.NotFound, Search(calc, l => l < 301 ? 250 : 150, out level));
    }

    [Fact]
    public void PortNamesSortByTheirDigits()
    {
        // "COM" has no digits and sorts first; the twelve-digit name checks a number too long for
        // an int.
        object[] names = { "COM10", "COM", "COM2", "COM123456789012" };
        Array.Sort(names, new StringNumberCompare());
        Assert.Equal(new object[] { "COM", "COM2", "COM10", "COM123456789012" }, names);
    }

    private class Step : UndoRedo.ICommand
    {
        private readonly List<int> values;
        private readonly int value;
        public Step(List<int> values, int value) { this.values = values; this.value = value; }
        public void Do() { values.Add(value); }
        /// <summary>
        /// Removing the last entry undoes correctly only because the manager undoes steps in
        /// reverse order.
        /// </summary>
        public void Undo() { values.RemoveAt(values.Count - 1); }
        public void Redo() { Do(); }
    }

    [Fact]
    public void UndoRedoKeepsTheHistoryAndTellsWhatCanBeDone()
    {
        UndoRedo.UndoRedoManager manager = new UndoRedo.UndoRedoManager();
        List<int> values = new List<int>();
        List<string> changes = new List<string>();
        manager.CanUndoChange += delegate { changes.Add("undo " + manager.CanUndo); };
        manager.CanRedoChange += delegate { changes.Add("redo " + manager.CanRedo); };

        // In the expected events, the first Do turns CanUndo on and the second changes nothing,
        // since no event is raised.
        manager.Do(new Step(values, 1));
        manager.Do(new Step(values, 2));
        manager.Undo();
        manager.Undo();
        // The third Undo finds the history empty and must change nothing.
        manager.Undo();
        Assert.Empty(values);
        manager.Redo();
        Assert.Equal(new[] { 1 }, values);
        Assert.True(manager.CanRedo);
        // A new Do after an undo drops the redo history, so CanRedo turns false.
        manager.Do(new Step(values, 3));
        Assert.False(manager.CanRedo);
        Assert.Equal(new[] { 1, 3 }, values);
        Assert.Equal(new[] { "undo True", "redo True", "undo False", "undo True", "redo False" }, changes);
    }
}
