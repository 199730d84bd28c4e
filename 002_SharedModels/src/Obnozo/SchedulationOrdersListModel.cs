/*
 * Feeds the scheduling views. Each SchedulationOrdersListModel is one order with customer,
 * article, quantities, dates, statuses and ten custom fields, and it owns a list of
 * SchedulationDetailOperations. SchedulationOrdersMachineModel reuses the operation class, so
 * changing that class affects both views.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class SchedulationOrdersListModel
    {
        public int orderId { get; set; } //Referenza tabella wproduzione
        /// <summary>
        /// customerId is a string here, while DashOrderComposition holds it as a Guid?.
        /// </summary>
        public string customerId { get; set; } 
        public string customerName { get; set; } 
        public string articleId { get; set; } //Codice articolo
        public string extraArticleId { get; set; }//Codice Articolo Extra
        public string articleName { get; set; } //Nome articolo
        public string description { get; set; }
        public decimal? quantity { get; set; } //Qtaà ordine
        public decimal? qtyDone { get; set; } //Qtà prodotta
        public decimal? kwh { get; set; }//Kwh assorbiti
        public DateTime? orderDatetime { get; set; } //Data ordine
        public DateTime? expectedDeliveryDate { get; set; }//Data prevista consegna
        public string orderStatus { get; set; }//Stato principale
        public string orderNumber { get; set; }
        public string customerOrderReference { get; set; }
        public string arcaPayload { get; set; }
        public bool started { get; set; }
        /// <summary>
        /// Ten generic custom text fields, numbered 01 to 10; this class does not fix their
        /// meaning.
        /// </summary>
        public string custField01 { get; set; }
        public string custField02 { get; set; }
        public string custField03 { get; set; }
        public string custField04 { get; set; }
        public string custField05 { get; set; }
        public string custField06 { get; set; }
        public string custField07 { get; set; }
        public string custField08 { get; set; }
        public string custField09 { get; set; }
        public string custField10 { get; set; }
        public string OrderSubStatus { get; set; }//Sottostato principale
        public string RealStatus { get; set; }//Stato reale calcolato in base alle operazioni
        public int attachments { get; set; }//Numero allegati
        public Decimal? umConversion { get; set; }//Moltiplicatore unità di misura
        public DateTime? scheduledStartDate { get; set; }
        public DateTime? scheduledEndDate { get; set; }
        public DateTime? realStartDate { get; set; }
        public DateTime? realEndDate { get; set; }
        public Boolean scheduledReady { get; set; }
        /// <summary>
        /// Initialised to false, so new instances start unselected.
        /// </summary>
        public Boolean selected { get; set; } = false;

        /// <summary>
        /// Created empty, so code can add operations without a null check; a serializer or caller
        /// can still assign null.
        /// </summary>
        public List<SchedulationDetailOperations> operations { get; set; } = new List<SchedulationDetailOperations>();

    }

    /// <summary>
    /// One operation row shared by the order list and the machine view, carrying both scheduled and
    /// real machine, time and status data.
    /// </summary>
    public class SchedulationDetailOperations
    {
        public string operationName { get; set; }//Nome operazione in produzione
        public DateTime? scheduledStart { get; set; }//Data di inizio schedulata
        public DateTime? scheduledEnd { get; set; }//Data di fine schedulata
        public string scheduledMachineID { get; set; }//Codice macchina schedulata
        public string scheduledMachineLabel { get; set; }//Label macchina schedulata
        public string machineID { get; set; }//Codice macchina reale
        public string machineLabel { get; set; }//Label macchina reale
        public int? sequence { get; set; }
        public int duration { get; set; }//Durata operazione NON USARE
        public string formattedDuration { get; set; }//Durata operazione NON USARE
        /// <summary>
        /// Non-nullable, so a missing scheduled duration reads as 0 rather than null.
        /// </summary>
        public int scheduledDuration { get; set; }//Durata operazione 
        public string scheduledFormattedDuration { get; set; }//Durata operazione 
        /// <summary>
        /// orderNumber is an int here but a string on SchedulationOrdersListModel, and orderId is a
        /// string here but an int there. Mapping between the two classes therefore needs
        /// conversion.
        /// </summary>
        public int orderNumber { get; set; }
        public string groupName { get; set; }
        public string articleId { get; set; }
        public string articleName { get; set; }
        public string customer { get; set; }
        public Decimal? qty { get; set; }
        public Decimal? qtyDone { get; set; }
        public Decimal? kwh { get; set; }
        public string orderId { get; set; }
        public string orderDescription { get; set; }
        public string currentStatus { get; set; }
        public Boolean canResetStatus { get; set; }
        public string operationId { get; set; }
        public string componentDescription { get; set; }
        public string componentCode { get; set; }
        /// <summary>
        /// fieldsValue and fields are both plain strings; any structure inside them is left to the
        /// code that fills and reads them.
        /// </summary>
        public string fieldsValue { get; set; }
        public string fields { get; set; }
        public string noteFaseArca { get; set; }
        public int? bomOperationId { get; set; }
        public string type { get; set; }
        public string realStatus { get; set; }
        /// <summary>
        /// The running, suspended and paused counts are nullable ints; secondsUpdate, between them,
        /// is a DateTime?, not a count.
        /// </summary>
        public int? secondsRunning { get; set; }
        public int? secondsSuspend { get; set; }
        public DateTime? secondsUpdate { get; set; }
        public int? secondsPause { get; set; }
        /// <summary>
        /// Real start and end are nullable, matching the scheduled pair at the top.
        /// </summary>
        public DateTime? realStart { get; set; }
        public DateTime? realEnd { get; set; }
        public decimal? TempoLavorazione { get; set; }
    }
}
