/*
 * Checks that the loyalty web service answers, using a ping call.
 */
using System;
using Domain.Debug;

using LSOmniServicePCL;

namespace Infrastructure.Data.WS.Debug
{
    public class DebugRepository : Infrastructure.Data.WS.Base.BaseRepository, Domain.Debug.IDebugRepository
    {
        #region Public Methods

        /// <summary>
        /// Returns the service's reply string, or rethrows through HandleException.
        /// </summary>
        public string Ping()
        {
            try
            {
                Loyalty ws = new Loyalty();
                return ws.Ping();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }

        #endregion
    }
}
