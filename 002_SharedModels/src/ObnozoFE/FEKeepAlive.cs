/*
 * Carries the time of the last action as a non-nullable DateTime.
 */
using System;

namespace SharedModels.ObnozoFE
{
    public class FEKeepAlive
    {
        public DateTime LastAction { get; set; }
    }
}
