/*
 * Keeps a first-in, first-out queue of outgoing requests, each holding a station number, a numeric
 * command code and a data value. Enqueue sorts the code into a category with
 * CommandIdToCommandName and stamps the entry with a timeout and retry count. Motor moves get the
 * long timeout with no retries, connection checks the short timeout with no retries, and all other
 * codes the normal timeout with ComRetry retries. Callers then read the entries in insertion order
 * through Empty, Peek, Dequeue and QueueItemCount.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace iB_Flow_SupportSoft
{
    public class Command
    {
        /// <summary>
        /// Several codes can share one Name, for example MoveMotorA, MoveMotorB and MoveMotorAB all
        /// fall in the 3000–3999 MoveMotor range.
        /// </summary>
        public enum ID
        {
            ConnectCheck = 0,

            GetParameter = 1000,
            SetParameter = 2000,
            WriteFlash = 2100,

            MoveMotorA = 3100,
            MoveMotorB = 3200,
            MoveMotorAB = 3300,
            /// <summary>
            /// GetSensor, CountStart and IsRenewalTime match no branch of CommandIdToCommandName,
            /// so they classify as ParseError and are queued with the normal timeout and retries.
            /// </summary>
            GetSensor = 4000,
            GetTime1 = 4011,
            GetTime2 = 4012,

            CountStart = 4100,
            IsRenewalTime = 4020,

            CorrectEnable = 5000,
            CorrectCmp1 = 5011,
            CorrectCmp2 = 5012,
            CorrectExe1 = 5021,
            CorrectExe2 = 5022,

            GetSlaveState = 6000,

            GetFirmwareVersion = 9000
        }

        public enum Name
        {
            ConnectCheck = 0,
            GetParameter = 1,
            SetParameter = 2,
            WriteFlash = 3,

            MoveMotor = 4,
            GetSensor = 5,
            GetTime = 6,

            CountStart = 7,
            IsRenewalTime = 8,

            CorrectEnable = 9,
            CorrectCount = 10,
            
            GetSlaveState = 11,

            GetFirmwareVersion = 12,

            ParseError = 13
        }

        /// <summary>
        /// Enqueue picks one of these per entry by command category; the consumer of the queue
        /// decides their unit.
        /// </summary>
        const int TimeOut_ConnectCheck = 100;
        const int TimeOut_MoveMotor = 15000;
        const int TimeOut_Normal = 500;


        const int ComRetry = 5;
        const int MoveMotorRetry = 0;

        //struct QueueData
        public struct QueueData
        {
            public int station;
            public int command;
            public int data;
            public int time_out;
            public int retry;
        };

        /// <summary>
        /// Exact matches for ConnectCheck (0) and GetFirmwareVersion (9000) are tested before the
        /// ranges, and the ranges are inclusive. For example, 3200 gives MoveMotor, 5015 lies
        /// within 5011–5022 and gives CorrectCount, and 4000 reaches ParseError.
        /// </summary>
        public Command.Name CommandIdToCommandName(int command)
        {
            if (command == (int)Command.ID.ConnectCheck)
            {
                return Command.Name.ConnectCheck;
            }
            else if (command == (int)Command.ID.GetFirmwareVersion)
            {
                return Command.Name.GetFirmwareVersion;

            }
            else if (command >= 1000 && command <= 1099)
            {
                return Command.Name.GetParameter;
            }
            else if (command >= 2000 && command <= 2099)
            {
                return Command.Name.SetParameter;
            }
            else if (command >= 3000 && command <= 3999)
            {
                return Command.Name.MoveMotor;
            }
            else if (command == (int)Command.ID.CorrectEnable)
            {
                return Command.Name.CorrectEnable;
            }
            else if (command >= (int)ID.CorrectCmp1 && command <= (int)ID.CorrectExe2)
            {
                return Command.Name.CorrectCount;
            }
            else if (command == (int)ID.GetSlaveState)
            {
                return Command.Name.GetSlaveState;
            }
            else if (command == (int)ID.GetTime1 || command == (int)ID.GetTime2)
            {
                return Command.Name.GetTime;
            }
            else
            {
                return Command.Name.ParseError;
            }
        }


        /// <summary>
        /// Non-generic Queue that stores boxed QueueData values, so Dequeue and Peek cast them
        /// back.
        /// </summary>
        Queue queueSendList = new Queue();

        /// <summary>
        /// Queue.Dequeue throws InvalidOperationException when the queue is empty, so callers check
        /// Empty first; Peek behaves the same way.
        /// </summary>
        public Command.QueueData Dequeue()
        {
            return ((Command.QueueData)this.queueSendList.Dequeue());
        }

        public void Clear()
        {
            this.queueSendList.Clear();
        }

        public Command.QueueData Peek()
        {
            return ((Command.QueueData)this.queueSendList.Peek());
        }

        public Boolean Empty()
        {
            if (queueSendList.Count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void Enqueue(int station, int command, int data)
        {
            Command.QueueData structsq = new Command.QueueData();

            structsq.station = station;
            structsq.command = command;
            structsq.data = data;

            // For example, code 3100 maps to MoveMotor and gets time_out 15000 and retry 0, while
            // 1005 maps to GetParameter and gets 500 and 5.
            if (CommandIdToCommandName(command) == Command.Name.MoveMotor)
            {
                structsq.time_out = TimeOut_MoveMotor;
                structsq.retry = MoveMotorRetry;
            }
            else if (CommandIdToCommandName(command) == Command.Name.ConnectCheck)
            {
                structsq.time_out = TimeOut_ConnectCheck;
                structsq.retry = 0;
            }
            else
            {
                structsq.time_out = TimeOut_Normal;
                structsq.retry = ComRetry;
            }

            queueSendList.Enqueue(structsq);
        }

        public void Enqueue(string station, int command, int data)
        {
            // The station text is parsed as hexadecimal, so "1A" becomes station 26, and text that
            // is not hex throws FormatException.
            Enqueue(Convert.ToInt32(station, 16), command, data);
        }
        public void Enqueue(Object station, int command, int data)
        {
            // Uses the object's ToString and then the same hex parse, so a null station throws
            // NullReferenceException.
            Enqueue(Convert.ToInt32(station.ToString(), 16), command, data);
        }


        public int QueueItemCount()
        {
            return queueSendList.Count;
        }

    }
}
