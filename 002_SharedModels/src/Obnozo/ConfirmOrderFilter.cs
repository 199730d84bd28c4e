/*
 * Groups phase and operation names, the integer keys idBollaArca and idAttivitaArca, NoteFase, and
 * an optional duration, equipment, sequence and minimumStart. It also holds a machine and the
 * consumed articles with their quantities.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class ConfirmOrderFilter
    {
        public string phase { get; set; }
        public int idBollaArca { get; set; }
        public int idAttivitaArca { get; set; }
        public string NoteFase { get; set; }
        public string operation { get; set; }
        public decimal? duration { get; set; }
        /// <summary>
        /// A nullable decimal here, while Equipment.id is an int.
        /// </summary>
        public decimal? equipment { get; set; }
        public string machineId { get; set; }
        public int? sequence { get; set; }
        public DateTime? minimumStart { get; set; }
        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        public List<OperationConsumptions> consuptions { get; set; }
    }


    /// <summary>
    /// OperationConsumptions, in the plural, is a separate type from the Frontiera
    /// OperationConsumption and carries only articleId, qty and erpReference.
    /// </summary>
    public class OperationConsumptions
    {
        public string articleId { get; set; }
        public decimal qty { get; set; }
        public string erpReference { get; set; }
    }
}
