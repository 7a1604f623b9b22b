/*
 * Runs a recurring data sync against a web service on a System.Threading.Timer. RunTimer reads the
 * interval and endpoint from app settings, creates the sync client and starts the timer, storing
 * it in a state object that each tick receives. Each tick syncs the business, account groups,
 * accounts and ledger sums in that order, pausing between steps. StopTimer only sets a flag, and
 * the next tick disposes the timer.
 */
using System;
using System.Threading;
using RenneLia.Web.ServiceBusinessLayer;
using System.Configuration;
using Hostp.ErrorLogging;
using RenneLia.Common;

namespace RenneLia.Menu
{
    public class StateObjClass
    {
        public Timer TimerReference;
        public bool TimerCanceled;
    }

    public class BackgroundThread
    {
        WebSyncOperations webSyncOperations;
        StateObjClass stateObj;
        public void RunTimer()
        {
            // The setting is in minutes and is raised to at least 15.
            int interval = int.Parse( ConfigurationManager.AppSettings["SyncIntevalMinutes"]);
            if (interval < 15)
                interval = 15;
            webSyncOperations = new WebSyncOperations(ConfigurationManager.AppSettings["SyncServiceEndPoint"]);

            stateObj = new StateObjClass();
            stateObj.TimerCanceled = false;
            // Due time and period are equal, so the first sync runs one interval after start. For
            // example, 15 minutes gives 900000 ms.
            var stateTimer = new Timer(TimerTask, stateObj,
                                       int.Parse(TimeSpan.FromMinutes(interval).TotalMilliseconds.ToString()),
                                       int.Parse(TimeSpan.FromMinutes(interval).TotalMilliseconds.ToString()));

            stateObj.TimerReference = stateTimer;
        }

        /// <summary>
        /// Call only after RunTimer, which creates stateObj.
        /// </summary>
        public void StopTimer()
        {
            //Dispose the timer on the next tick
            stateObj.TimerCanceled = true;
        }

        private void TimerTask(Object StateObj)
        {
            try
            {
                StateObjClass stateObj = (StateObjClass)StateObj;
                if (stateObj.TimerCanceled)
                {
                    stateObj.TimerReference.Dispose();
                    return;
                }

                webSyncOperations.SyncBusiness(GlobalVariables.BusinessId);
                IntermediateWait();
                webSyncOperations.SyncAccountGroup(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId);
                IntermediateWait();
                webSyncOperations.SyncAccount(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId);
                IntermediateWait();
                // The current GlobalVariables ids are read on each tick.
                webSyncOperations.SyncAccountLedgerSum(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId);
            }
            catch (Exception exp)
            {
                // If one step throws, the later steps are skipped for this tick, but the timer
                // keeps running.
                ErrorLogger.WriteError(exp);
            }
        }
        private void IntermediateWait()
        {
            // Blocks the timer's thread for ten seconds.
            System.Threading.Thread.Sleep(10000);
        }
    }
}
