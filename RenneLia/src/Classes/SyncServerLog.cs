using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using RenneLia.Common;
using RenneLia.Web.SyncREST.Entities;

namespace RenneLia.Classes
{
    /// <summary>
    /// Usage log sent to the sync service (app setting SyncServiceEndPoint): one line per call,
    /// with the machine's product details when they can be read. Without an endpoint nothing is
    /// sent; a failed send never stops the caller.
    /// </summary>
    public static class SyncServerLog
    {
        /// <summary>
        /// Method of the sync service that takes one log line.
        /// </summary>
        const string AddLogMethod = "AddLogToServer";

        /// <summary>
        /// A log that cannot reach the service gives up after this many milliseconds.
        /// </summary>
        const int TimeoutMilliseconds = 3000;

        static readonly object hardwareLock = new object();
        static bool hardwareRead;
        static string serialNumber;
        static string cpuId;
        static string productCode;

        /// <summary>
        /// True when the last log reached the service.
        /// </summary>
        public static bool IsSuccessLogging { get; private set; }

        /// <summary>
        /// Sends one log line; isError marks it as an error report rather than a usage note.
        /// </summary>
        public static void AddLogToServer(string detail, bool isError = false)
        {
            IsSuccessLogging = false;
            string endPoint = ConfigurationManager.AppSettings["SyncServiceEndPoint"];
            if (string.IsNullOrWhiteSpace(endPoint))
            {
                return;
            }

            try
            {
                ReadHardwareDetails();
                var entity = new SyncServerLogEntity
                {
                    CreatedDate = DateTime.Now,
                    LogType = isError ? "Error" : "Info",
                    SerialNumber = serialNumber,
                    CPUId = cpuId,
                    ProductCode = productCode,
                    BusinessId = GlobalVariables.BusinessId == Guid.Empty ? (Guid?)null : GlobalVariables.BusinessId,
                    Detail = detail
                };

                byte[] body;
                using (var stream = new MemoryStream())
                {
                    new DataContractJsonSerializer(typeof(SyncServerLogEntity)).WriteObject(stream, entity);
                    body = stream.ToArray();
                }

                var request = (HttpWebRequest)WebRequest.Create(new Uri(string.Format("{0}{1}", endPoint, AddLogMethod)));
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Timeout = TimeoutMilliseconds;
                request.ReadWriteTimeout = TimeoutMilliseconds;
                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(body, 0, body.Length);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    IsSuccessLogging = (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
                }
            }
            catch (Exception)
            {
                // The log is only telemetry: an unreachable service is reported through
                // IsSuccessLogging alone.
                IsSuccessLogging = false;
            }
        }

        /// <summary>
        /// Reads the BIOS serial, processor id and product code once; on a machine that cannot
        /// give them (no WMI) they stay empty.
        /// </summary>
        static void ReadHardwareDetails()
        {
            lock (hardwareLock)
            {
                if (hardwareRead)
                {
                    return;
                }
                hardwareRead = true;
                try
                {
                    serialNumber = SoftwareRegistration.GetBIOSSerial();
                    cpuId = SoftwareRegistration.GetProcessorId();
                    productCode = SoftwareRegistration.GetProductCode();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
