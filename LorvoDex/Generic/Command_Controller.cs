/*
 * Keeps undo and redo history of UserCommand objects, grouping commands that share a transaction
 * id so one Undo or Redo handles the whole group. Callers take an id from BeginTransaction and
 * pass it to Execute, which runs a command, or Append, which records one already applied. Either
 * call clears the redo history and trims the oldest entries past MaxUndoStackSize.
 * GenericPropertyChange_Cmd is a command that sets a named property by reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace LorvoDex.Generic
{
    public abstract class UserCommand
    {
        public abstract void Execute();
        public abstract void Undo();
        public int? Transaction { get; set; }
    }

    public class Command_Controller
    {
        private MyStack<UserCommand> undoStack;
        private MyStack<UserCommand> redoStack;
        public int MaxUndoStackSize { get; set; }

        private int transaction = 0;

        /// <summary>
        /// Last id handed out by BeginTransaction, or -1 before any.
        /// </summary>
        public int CurrentTransaction
        {
            get
            {
                return transaction - 1;
            }
        }

        public Command_Controller()
        {
            undoStack = new MyStack<UserCommand>();
            redoStack = new MyStack<UserCommand>();
            MaxUndoStackSize = 5000;
        }

        public int BeginTransaction()
        {
            return transaction++;
        }

        public void Execute(UserCommand cmd, int? transaction)
        {
            cmd.Transaction = transaction;
            undoStack.Push(cmd);
            redoStack.Clear();
            cmd.Execute();
            // Trimming drops from the bottom, oldest first; a size of 0 or less disables the
            // limit.
            if (MaxUndoStackSize > 0 && undoStack.Count() > MaxUndoStackSize)
            {
                while (undoStack.Count() > MaxUndoStackSize )
                    undoStack.Remove(0);
            }
        }

        /// <summary>
        /// Records a command without running it, for a change the caller has already made.
        /// </summary>
        public void Append(UserCommand cmd, int? transaction)
        {
            cmd.Transaction = transaction;
            undoStack.Push(cmd);
            redoStack.Clear();

            if (MaxUndoStackSize > 0 && undoStack.Count() > MaxUndoStackSize)
            {
                while (undoStack.Count() > MaxUndoStackSize)
                    undoStack.Remove(0);
            }
        }

        /// <summary>
        /// Undoes the last command and drops it: it goes on no redo stack.
        /// </summary>
        public void Discard()
        {
            if (undoStack.Count() > 0)
                undoStack.Pop().Undo();
        }

        public bool CanUndo() { return undoStack.Count() > 0; }
        public bool CanRedo() { return redoStack.Count() > 0; }


        public void Undo()
        {
            if (undoStack.Count() > 0)
            {
                UserCommand cmd = null;
                // Moves commands to redo while the next one shares a non-null transaction: with A
                // and B in transaction 3 under C with none, the first Undo reverts only C and the
                // second reverts B then A.
                do
                {
                    cmd = undoStack.Pop();
                    cmd.Undo();
                    redoStack.Push(cmd);
                }
                while ( undoStack.Count() > 0 && cmd.Transaction == undoStack.Peek().Transaction && undoStack.Peek().Transaction.HasValue);
            }
        }

        public void Redo()
        {
            if (redoStack.Count() > 0)
            {
                UserCommand cmd = null;
                do
                { 
                    cmd = redoStack.Pop();
                    cmd.Execute();
                    undoStack.Push(cmd);
                }
                while (redoStack.Count() > 0 && cmd.Transaction == redoStack.Peek().Transaction && redoStack.Peek().Transaction.HasValue);
            }
        }
    }

    public class GenericPropertyChange_Cmd : UserCommand
    {
        private object objectChanged;
        private string property;
        private object oldValue;
        private object newValue;

        /// <summary>
        /// Note the argument order: the new value comes before the old one.
        /// </summary>
        public GenericPropertyChange_Cmd(object objectChanged, string property, object newValue, object oldValue)
        {
            this.objectChanged = objectChanged;
            this.property = property;
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        public override void Execute()
        {
            // The property is looked up by name on the object's runtime type each time, so Redo
            // re-applies newValue the same way.
            Type type = objectChanged.GetType();
            PropertyInfo pi = type.GetProperty(property);

            pi.SetValue(objectChanged, newValue, null);
        }

        public override void Undo()
        {
            Type type = objectChanged.GetType();
            PropertyInfo pi = type.GetProperty(property);

            pi.SetValue(objectChanged, oldValue, null);
        }

    }
}
