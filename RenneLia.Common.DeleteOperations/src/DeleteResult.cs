/*
 * Records the outcome of deleting one item identified by a Guid, pairing a status with a readable
 * message. One constructor builds the message from a single name or error text chosen by status;
 * the other writes one line per dependency. Properties are set only during construction.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.Common.DeleteOperations
{
    public class DeleteResult
    {
        public enum DeleteState
        {
            DeleteSuccess,
            DeleteFail,
            DeleteError
        };

        public DeleteResult(Guid deletedId, DeleteState status, string nameOrError)
        {
            DeletedId = deletedId;
            Status = status;

            // Message stays null when nameOrError is null or empty; for example, success with
            // "Report" gives "Successfully deleted Report".
            if(!string.IsNullOrEmpty(nameOrError) && status == DeleteState.DeleteSuccess)
            {
                Message = string.Format("Successfully deleted {0}", nameOrError);
            }
            else if(!string.IsNullOrEmpty(nameOrError) && status == DeleteState.DeleteError)
            {
                Message = string.Format("Error {0}", nameOrError);
            }
            else if(!string.IsNullOrEmpty(nameOrError) && status == DeleteState.DeleteFail)
            {
                Message = string.Format("Delete failed {0}", nameOrError);
            }
        }

        public DeleteResult(Guid deletedId, DeleteState status, List<string> dependantObject)
        {
            DeletedId = deletedId;
            Status = status;

            // A null or empty list leaves Message null; otherwise every entry adds its own
            // newline-terminated line.
            if(dependantObject != null && dependantObject.Count > 0)
            {
                var sb = new System.Text.StringBuilder();
                foreach(var obj in dependantObject)
                {
                    sb.AppendLine(string.Format("Dependency with {0}", obj));
                }

                Message = sb.ToString();
            }
        }

        public Guid DeletedId { get; private set; }
        public DeleteState Status { get; private set; }
        public string Message { get; private set; }
    }
}
