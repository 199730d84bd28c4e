/*
 * Wraps a single non-nullable DateTime, which reads DateTime.MinValue on a new instance.
 */
using System;

namespace SharedModels.Frontiera
{
    public class TSModel
    {
        public DateTime date { get; set; }
    }
}
