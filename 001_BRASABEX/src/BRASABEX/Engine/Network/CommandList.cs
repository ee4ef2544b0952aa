/*
 * Collects commands from any thread under a lock and runs them later on whichever thread calls
 * Execute or ExecuteWithPerformanceCheck. The pending list is swapped with an empty spare list
 * under the lock and then run without holding it, so AddCommand can keep adding to the fresh list
 * during the run. The performance-checked path first runs leftovers from m_DelayedCommands, then
 * new commands, and postpones whatever is left once IsBusy turns true. A command that throws is
 * logged and the remaining commands still run.
 */
using System;
using System.Collections.Generic;

namespace BRASABEX.Engine.Network {
    public class CommandList {
        private readonly object m_Lock = new object();
        private List<ICommand> m_Commands = new List<ICommand>();
        /// <summary>
        /// Spare list that is empty between calls and swapped in for m_Commands, so taking a batch
        /// allocates no new list.
        /// </summary>
        private List<ICommand> m_Commands_Back = new List<ICommand>();
        /// <summary>
        /// Commands postponed because IsBusy turned true; read and written only by
        /// ExecuteWithPerformanceCheck, outside the lock.
        /// </summary>
        private List<ICommand> m_DelayedCommands = new List<ICommand>();

        public CommandList() {}

        public void AddCommand(ICommand cmd) {
            lock (m_Lock) {
                m_Commands.Add(cmd);
            }
        }

        public void Execute() {
            List<ICommand> take = null;
            // The swap happens under the lock so a concurrent AddCommand lands entirely in the old
            // or the new list, never in a list being run.
            lock (m_Lock) {
                if (m_Commands.Count > 0) {
                    take = m_Commands;
                    m_Commands = m_Commands_Back;
                }
            }

            if (take != null) {
                int count = take.Count;
                for (int i = 0; i < count; i++) {
                    ICommand cmd = take[i];
                    try {
                        cmd.Execute();
                    }
                    catch (Exception exp) {
                        Debugger.LogException(exp);
                    }
                }

                // Clearing before reuse is required, or these commands would run again when this
                // list is swapped back in.
                take.Clear();
                m_Commands_Back = take;
            }
        }

        public void ExecuteWithPerformanceCheck() {
            // Both delayed and newly added commands stay queued for a later call.
            if (CPerformanceMgr.Inst.IsBusy) return; // do nothing if busy currently
            
            // execute commands delayed previous frame when not busy currently
            int delayedCount = m_DelayedCommands.Count;
            for(int i = 0; i < delayedCount; ++i) {
                ICommand cmd = m_DelayedCommands[i];
                try {
                    cmd.Execute();
                }
                catch (Exception exp) {
                    Debugger.LogException(exp);
                }
                
                if (CPerformanceMgr.Inst.IsBusy) { // becoming busy
                    // The command at i has already run, so i + 1 items go: with 3 delayed and busy
                    // after the first, one is removed and 2 remain.
                    m_DelayedCommands.RemoveRange(0, i + 1);
                    return;
                }
            }
            // The new batch is taken only after every delayed command has run, which keeps
            // postponed commands ahead of newer ones.
            m_DelayedCommands.Clear();
            

            // execute commands pending for execution this frame
            List<ICommand> take = null;
            lock (m_Lock) {
                if (m_Commands.Count > 0) {
                    take = m_Commands;
                    m_Commands = m_Commands_Back;
                }
            }

            if (take != null) {
                int count = take.Count;
                for (int i = 0; i < count; i++) {
                    ICommand cmd = take[i];
                    try {
                        cmd.Execute();
                    }
                    catch (Exception exp) {
                        Debugger.LogException(exp);
                    }
                    
                    if (CPerformanceMgr.Inst.IsBusy) { // becoming busy, stop executing
                        // Starting from i + 1 skips the command that just ran: with 5 taken and
                        // busy after index 1, items 2, 3 and 4 are postponed.
                        for (++i; i < count; ++i) {
                            m_DelayedCommands.Add(take[i]);
                        }
                        break;
                    }
                }

                take.Clear();
                m_Commands_Back = take;
            }
        }
    }
}
