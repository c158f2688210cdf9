/*
 * Routes device commands through AppSettings.CurrentCommunicationWrapper behind one shared lock,
 * StateObject, so only one command runs at a time. Each wrapper waits up to 200 ms for the lock;
 * on timeout the command is skipped without logging and a default comes back (nothing, a null
 * list, an empty string or ThreadError). Inside the lock each method discards the input buffer and
 * then delegates. Exceptions are logged rather than rethrown, except in ExecuteQueueSave, which
 * maps them to SendError. Overloads without a timeout pass 50, and queue saves pass
 * AppSettings.CommandDelay.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.Communication;
using ELLATRO.Utility;
using System.Diagnostics;

namespace ELLATRO.STConfigurator.AppMain
{
    public class CommandHelper
    {
        /// <summary>
        /// This is the single lock used by every method here. Calls that reach the wrapper without
        /// taking it are not serialized against these.
        /// </summary>
        public static object StateObject = new object();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ForceToACLMode()
        {
            // Each ACL send takes the lock on its own, with a 100 ms gap between the two.
            // IsACLMode is set to true even if either send was skipped because the lock was busy.
            SendACLCommand("0AL");
            Thread.Sleep(100);
            SendACLCommand("0?");
            AppSettings.IsACLMode = true;

            // A further 250 ms delay follows the mode change before the method returns.
            TimeHelper.Delay(250, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ForceToSCLMode()
        {
            // A line-feed character is sent as an SCL command and any reply is dropped. IsACLMode
            // is cleared whether or not the command ran.
            ExecuteSCLCommand("\x0a");
            AppSettings.IsACLMode = false;

            TimeHelper.Delay(250, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SendSCLCommand(string str)
        {
            // TryEnter waits at most 200 ms. If it fails, nothing is sent or logged, and the void
            // signature gives the caller no sign of the skip.
            if (Monitor.TryEnter(StateObject, 200))
            {
                try
                {
                    // The input buffer is cleared inside the lock, immediately before sending, so
                    // nothing queued earlier is read with this command's traffic.
                    AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                    AppSettings.CurrentCommunicationWrapper.SendSCLCommand(str);
                }
                catch (Exception ex)
                {
                    // The exception message and the thread state are joined without a separator. A
                    // message "Timeout" on a running thread logs
                    // "CommandException:TimeoutRunning".
                    AppSettings.Log.Error(string.Format("CommandException:{0}", ex.Message + Thread.CurrentThread.ThreadState.ToString()));
                }
                finally
                {
                    // The lock is released only on the path where TryEnter succeeded, so every
                    // Exit matches one Enter.
                    Monitor.Exit(StateObject);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SendCommand(string str)
        {
            if (Monitor.TryEnter(StateObject, 200))
            {
                try
                {
                    AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                    // This follows the same lock, discard and log pattern as SendSCLCommand,
                    // calling the wrapper's general SendCommand instead.
                    AppSettings.CurrentCommunicationWrapper.SendCommand(str);
                }
                catch (Exception ex)
                {
                    AppSettings.Log.Error(string.Format("CommandException:{0}", ex.Message + Thread.CurrentThread.ThreadState.ToString()));
                }
                finally
                {
                    Monitor.Exit(StateObject);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SendACLCommand(string str)
        {
            if (Monitor.TryEnter(StateObject, 200))
            {
                try
                {
                    AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                    AppSettings.CurrentCommunicationWrapper.SendACLCommand(str);
                }
                catch (Exception ex)
                {
                    AppSettings.Log.Error(string.Format("CommandException:{0}", ex.Message + Thread.CurrentThread.ThreadState.ToString()));
                }
                finally
                {
                    Monitor.Exit(StateObject);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<byte> ExecuteACLCommand(byte[] buf, int requestLength, int timeOut)
        {
            // The result stays null if the lock is busy or the wrapper throws, so a caller must
            // check for null before reading Count.
            List<byte> result = null;

            if (Monitor.TryEnter(StateObject, 200))
            {
                try
                {
                    AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                    // requestLength and timeOut are passed through unchanged. Checking the length
                    // of the reply is left to the caller.
                    result = AppSettings.CurrentCommunicationWrapper.ExecuteACLCommand(buf, requestLength, timeOut);

                }
                catch (Exception ex)
                {
                    AppSettings.Log.Error(string.Format("CommandException:{0}", ex.Message + Thread.CurrentThread.ThreadState.ToString()));
                }
                finally
                {
                    Monitor.Exit(StateObject);
                }

            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<byte> ExecuteACLCommand(byte[] buf, int requestLength)
        {
            // The default timeout is 50, in whatever unit the wrapper uses.
            return ExecuteACLCommand(buf, requestLength, 50);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<byte> ExecuteACLCommand(string command, int requestLength, int timeOut)
        {
            // This string-command version behaves exactly like the byte-array version, including
            // the null result on a busy lock or an exception.
            List<byte> result = null;

            if (Monitor.TryEnter(StateObject, 200))
            {
                try
                {
                    AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                    result = AppSettings.CurrentCommunicationWrapper.ExecuteACLCommand(command, requestLength, timeOut);

                }
                catch (Exception ex)
                {
                    AppSettings.Log.Error(string.Format("CommandException:{0}", ex.Message + Thread.CurrentThread.ThreadState.ToString()));
                }
                finally
                {
                    Monitor.Exit(StateObject);
                }

            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<byte> ExecuteACLCommand(string command, int requestLength)
        {
            return ExecuteACLCommand(command, requestLength, 50);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<byte> ExecuteSCLCommand(string str)
        {
            return ExecuteSCLCommand(str,50);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<byte> ExecuteSCLCommand(string str, int timeOut)
        {
            // A null result covers both a skipped command and a logged exception.
            List<byte> result = null;
            if (Monitor.TryEnter(StateObject, 200))
            {
                try
                {
                    AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                    result = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommand(str, timeOut);
                    
                }
                catch (Exception ex)
                {
                    AppSettings.Log.Error(string.Format("CommandException:{0}", ex.Message + Thread.CurrentThread.ThreadState.ToString()));
                }
                finally
                {
                    Monitor.Exit(StateObject);
                }

            }

            return result;
        }
  
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ExecuteSCLCommandWithData(string str, string prefix, int timeOut)
        {
            if (Monitor.TryEnter(StateObject, 200))
            {
                try
                {
                    AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                    // Returning inside try still runs finally, so the lock is released before the
                    // response reaches the caller.
                    return AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithData(str, prefix, timeOut);
                }
                catch (Exception ex)
                {
                    AppSettings.Log.Error(string.Format("CommandException:{0}", ex.Message + Thread.CurrentThread.ThreadState.ToString()));
                }
                finally
                {
                    Monitor.Exit(StateObject);
                }

            }

            // This empty string covers both a busy lock and a logged exception, so callers cannot
            // tell either case from an empty reply.
            return string.Empty;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ExecuteSCLCommandWithData(string str, string prefix)
        {
            return ExecuteSCLCommandWithData(str, prefix, 50);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ExecuteSCLCommandWithResponse(string str)
        {
            return ExecuteSCLCommandWithResponse(str, 50);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ExecuteSCLCommandWithResponse(string str, int timeOut)
        {
            // These placeholders satisfy the ref parameters; whatever the wrapper writes to them
            // is discarded.
            string commandWithCheckSum = string.Empty;
            string responseWithCheckSum = string.Empty;

            return ExecuteSCLCommandWithResponse(str, timeOut, ref commandWithCheckSum, ref responseWithCheckSum);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ExecuteSCLCommandWithResponse(string str, int timeOut, ref string commandWithCheckSum, ref string responseWithCheckSum)
        {
            if (Monitor.TryEnter(StateObject, 200))
            {
                try
                {
                    AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                    // The wrapper may fill the two ref strings. When the lock is not taken they
                    // keep the values the caller passed in.
                    return AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithResponse(str, timeOut, ref commandWithCheckSum, ref responseWithCheckSum);
                }
                catch (Exception ex)
                {
                    AppSettings.Log.Error(string.Format("CommandException:{0}", ex.Message + Thread.CurrentThread.ThreadState.ToString()));
                }
                finally
                {
                    Monitor.Exit(StateObject);
                }

            }

            return string.Empty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QueryUploadResponse ExecuteQueueSave(int segment)
        {
            // Unlike the other short overloads, the timeout here comes from
            // AppSettings.CommandDelay rather than 50.
            return ExecuteQueueSave(segment, AppSettings.CommandDelay);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QueryUploadResponse ExecuteQueueSave(int segment, int timeOut)
        {
            if (Monitor.TryEnter(StateObject, 200))
            {
                try
                {
                    AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                    // A 1 ms sleep comes after the buffer discard and another one comes before the
                    // lock is released, so each save takes at least about 2 ms while holding the
                    // lock.
                    Thread.Sleep(1);
                    return AppSettings.CurrentCommunicationWrapper.ExecuteQueueSave(segment, timeOut);
                }
                catch
                {
                    // Any exception becomes SendError and is not logged, unlike in the other
                    // methods here.
                    return QueryUploadResponse.SendError;
                }
                finally
                {
                    Thread.Sleep(1);
                    Monitor.Exit(StateObject);
                }

            }
            // ThreadError means the lock could not be taken within 200 ms and no save was
            // attempted.
            return QueryUploadResponse.ThreadError;
        }

        /// <summary>
        /// The method returns true when the command is forbidden or blocked from writing, and the
        /// two ref flags say which. Both flags are reset to false before any matching.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsValidSCLCommand(string cmdMV, ref bool forbidden, ref bool cannotWrite)
        {
            bool ret = false;

            List<string> forbiddenCommands = new List<string>();
            forbiddenCommands.Add("CMDSCL");
            forbiddenCommands.Add("CMDHR");
            forbiddenCommands.Add("0AL");
            forbiddenCommands.Add("0?");
            forbiddenCommands.Add("CMDGV");
            forbiddenCommands.Add("CMDGM");

            forbidden = false;

            List<string> cannotWriteCommands = new List<string>();
            cannotWriteCommands.Add("MGI");
            cannotWrite = false;


            for (int i = 0; i < forbiddenCommands.Count; i++)
            {
                // Matching is case-sensitive and uses Contains, so a forbidden name anywhere in
                // the text counts. "XCMDHRY" is caught, while lowercase "cmdhr=1" is not.
                if (cmdMV.Contains(forbiddenCommands[i]))
                {
                    forbidden = true;
                    break;
                }
            }

            // A forbidden match returns at once, so cannotWrite stays false for it.
            if (forbidden)
            {
                ret = true;
                return ret;
            }

            // If the first character is between 0x21 and 0x40 (digits, '@' and most punctuation),
            // it is treated as a one-character prefix and skipped. "1MGI5" has length 5, which is
            // greater than 4, and Substring(1, 3) is "MGI", so it is blocked. "1MGI" has length 4
            // and passes.
            if ((cmdMV.Length > 0) && (cmdMV[0] >= 0x21) && (cmdMV[0] <= 0x40))
            {
                for (int i = 0; i < cannotWriteCommands.Count; i++)
                {
                    if ((cmdMV.Length > (cannotWriteCommands[i].Length + 1)) && (cmdMV.Substring(1, cannotWriteCommands[i].Length).Equals(cannotWriteCommands[i])))
                    {
                        cannotWrite = true;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < cannotWriteCommands.Count; i++)
                {
                    // Without a prefix, at least one character must follow the name. "MGI" alone
                    // is allowed, while "MGI2" sets cannotWrite.
                    if ((cmdMV.Length > cannotWriteCommands[i].Length) && (cmdMV.StartsWith(cannotWriteCommands[i])))
                    {
                        cannotWrite = true;
                        break;
                    }
                }
            }

            // Once the forbidden check has failed, the result is simply cannotWrite.
            ret = cannotWrite;

            return ret;
        }
    }
}
