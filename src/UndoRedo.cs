/*
 * Keeps two stacks of commands. Do runs a command and pushes it onto the undo stack. Undo pops the
 * top command, reverts it and pushes it onto the redo stack, and Redo moves it back the same way.
 * Each of these runs through Change, which compares CanUndo and CanRedo before and after and
 * raises an event only for a flag that changed.
 */
using System;
using System.Collections.Generic;

namespace UndoRedo
{
    /// <summary>
    /// 元に戻す/やり直しができる操作
    /// </summary>
    public interface ICommand
    {
        void Do();
        void Undo();
        void Redo();
    }

    /// <summary>
    /// 実行した操作の履歴を持ち、元に戻す/やり直しを行う
    /// </summary>
    public class UndoRedoManager
    {
        private Stack<ICommand> undoStack = new Stack<ICommand>();
        private Stack<ICommand> redoStack = new Stack<ICommand>();

        public event EventHandler CanUndoChange;
        public event EventHandler CanRedoChange;

        public bool CanUndo
        {
            get { return undoStack.Count > 0; }
        }

        public bool CanRedo
        {
            get { return redoStack.Count > 0; }
        }

        public void Do(ICommand command)
        {
            Change(() =>
            {
                command.Do();
                undoStack.Push(command);
                // Any new command discards the redo history, so CanRedo is false after every Do.
                redoStack.Clear();
            });
        }

        public void Undo()
        {
            // With an empty stack, Undo does nothing and raises no event.
            if (!CanUndo)
            {
                return;
            }
            Change(() =>
            {
                ICommand command = undoStack.Pop();
                command.Undo();
                redoStack.Push(command);
            });
        }

        public void Redo()
        {
            if (!CanRedo)
            {
                return;
            }
            Change(() =>
            {
                ICommand command = redoStack.Pop();
                command.Redo();
                undoStack.Push(command);
            });
        }

        // 操作の前後で CanUndo / CanRedo が変わったときだけイベントを上げる
        private void Change(Action action)
        {
            // For example, the first Do on empty stacks turns CanUndo from false to true and
            // raises CanUndoChange; a second Do changes no flag and raises nothing.
            bool canUndo = CanUndo;
            bool canRedo = CanRedo;
            // If the action throws, no event is raised. A command whose Do throws is never pushed,
            // and in Undo or Redo the command has already been popped before it runs.
            action();
            if (canUndo != CanUndo && CanUndoChange != null)
            {
                CanUndoChange(this, EventArgs.Empty);
            }
            if (canRedo != CanRedo && CanRedoChange != null)
            {
                CanRedoChange(this, EventArgs.Empty);
            }
        }
    }
}
