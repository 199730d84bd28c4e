/*
 * Holds the data shapes for one production operation. Operation carries planned, live and finished
 * figures for a job on a machine, nests OrderData for the orders it serves, and holds a
 * CompleteStatus for the closing quantity check. DefectedInfo records the start and end points of
 * a defect action. Every member is a plain auto-property with no logic, so nothing here validates
 * values or keeps related fields consistent. Whoever fills an instance must keep pairs such as a
 * raw duration and its formatted text in step.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class Operation
    {
        /// <summary>
        /// Does nothing beyond the defaults, so every list, string and nested object stays null and
        /// every number stays zero until set.
        /// </summary>
        public Operation()
        {
        }

        public string jobId { get; set; }
        public string code { get; set; }
        /// <summary>
        /// Only the first planned quantity is non-nullable. qty2 to qty6 are nullable, so an absent
        /// extra quantity reads null, while the matching qtyDone2 to qtyDone6 read 0 when unset.
        /// </summary>
        public decimal qty { get; set; }
        public decimal? qty2 { get; set; }
        public decimal? qty3 { get; set; }
        public decimal? qty4 { get; set; }
        public decimal? qty5 { get; set; }
        public decimal? qty6 { get; set; }
        public decimal? qtyProgress { get; set; }
        public decimal qtyDone { get; set; }
        public decimal qtyDiscard { get; set; }
        public decimal qtyDone2 { get; set; }
        public decimal qtyDone3 { get; set; }
        public decimal qtyDone4 { get; set; }
        public decimal qtyDone5 { get; set; }
        public decimal qtyDone6 { get; set; }
        public string operationName { get; set; }
        /// <summary>
        /// Scheduled start and end are required long values rather than DateTime. The real start
        /// and end below are nullable longs that stay null until assigned.
        /// </summary>
        public long scheduledStartDate { get; set; }
        public long scheduledEndDate { get; set; }
        public int scheduledDuration { get; set; }
        /// <summary>
        /// Null unless assigned, since no empty list is created, so code that iterates it must
        /// check for null first.
        /// </summary>
        public List<TimeSlot> timeSlots { get; set; }
        public string machineId { get; set; }
        public string machineLabel { get; set; }

        public List<OrderData> orderData { get; set; }
        /// <summary>
        /// Typed as object, so any payload fits and readers must cast or inspect it themselves.
        /// </summary>
        public object operationDetails { get; set; }

        public InterfaceBundle interfaceBundle { get; set; }

        public string realStatus { get; set; }
        public string currentStatus { get; set; }
        public string currentSubStatus { get; set; }
        public string machineStatus { get; set; }
        public string alarmCode { get; set; }
        public string alarmDescription { get; set; }
        public long? realStartDate { get; set; }
        public long? realEndDate { get; set; }
        public int? realDuration { get; set; }
        public bool outOfSequence { get; set; }
        public int currentDuration { get; set; }
        public long calculatedEndDate { get; set; }
        public int calculatedDuration { get; set; }
        public decimal umConversion { get; set; }
        public string operatorUsername { get; set; }
        public List<string> sessionUserNames { get; set; }
        public decimal averagePieceTime { get; set; }
        public int scheduledPieceTime { get; set; }
        public string scheduledOperator { get; set; }

        /*************** FIELDS **************/
        public string label1 { get; set; }
        public string label2 { get; set; }
        public string label3 { get; set; }
        public string label4 { get; set; }
        public string label5 { get; set; }
        public string label6 { get; set; }
        public string label7 { get; set; }
        public string label8 { get; set; }
        public string field1 { get; set; }
        public string field2 { get; set; }
        public string field3 { get; set; }
        public string field4 { get; set; }
        public string field5 { get; set; }
        public string field6 { get; set; }
        public string field7 { get; set; }
        public string field8 { get; set; }
        public string labelChara { get; set; }
        public string fieldChara { get; set; }
        public string customArticleLabel1 { get; set; }
        public string customArticleLabel2 { get; set; }
        public string customArticleLabel3 { get; set; }
        public string customArticleLabel4 { get; set; }
        public string customArticleLabel5 { get; set; }
        public string customArticleLabel6 { get; set; }
        public string customArticleLabel7 { get; set; }
        public string customArticleLabel8 { get; set; }
        public string customArticleLabel9 { get; set; }
        public string customArticleLabel10 { get; set; }
        public string customArticleField1 { get; set; }
        public string customArticleField2 { get; set; }
        public string customArticleField3 { get; set; }
        public string customArticleField4 { get; set; }
        public string customArticleField5 { get; set; }
        public string customArticleField6 { get; set; }
        public string customArticleField7 { get; set; }
        public string customArticleField8 { get; set; }
        public string customArticleField9 { get; set; }
        public string customArticleField10 { get; set; }
        /*************** END FIELDS **************/
        public string originalJobId { get; set; }
        /// <summary>
        /// split is a separate flag; nothing in the class sets it from originalJobId or the
        /// reverse.
        /// </summary>
        public bool split { get; set; }
        public int machineTimeRunning { get; set; }
        public int machineTimePause { get; set; }
        public string ComponentCode { get; set; }
        public string ComponentDescription { get; set; }
        public int? sequence { get; set; }
        public string description { get; set; }
        public int? idBollaArca { get; set; }
        /// <summary>
        /// The Formatted strings are stored rather than computed from currentDuration,
        /// machineTimeRunning, machineTimePause, calculatedDuration or scheduledDuration. Changing
        /// a number leaves its text stale until the text is rewritten.
        /// </summary>
        public string currentDurationFormatted { get; set; }
        public string machineTimeRunningFormatted { get; set; }
        public string machineTimePauseFormatted { get; set; }
        public decimal additionalCounter1 { get; set; }
        public decimal additionalCounter2 { get; set; }
        public decimal additionalCounter3 { get; set; }
        public decimal additionalCounter4 { get; set; }
        public decimal additionalCounter5 { get; set; }
        public decimal additionalCounter6 { get; set; }
        /// <summary>
        /// There are nine action button flags against six counters and six speeds; all of them
        /// default to false or 0.
        /// </summary>
        public bool actionButtonPressed1 { get; set; }
        public bool actionButtonPressed2 { get; set; }
        public bool actionButtonPressed3 { get; set; }
        public bool actionButtonPressed4 { get; set; }
        public bool actionButtonPressed5 { get; set; }
        public bool actionButtonPressed6 { get; set; }
        public bool actionButtonPressed7 { get; set; }
        public bool actionButtonPressed8 { get; set; }
        public bool actionButtonPressed9 { get; set; }
        public string actualSpeed1 { get; set; }
        public string actualSpeed2 { get; set; }
        public string actualSpeed3 { get; set; }
        public string actualSpeed4 { get; set; }
        public string actualSpeed5 { get; set; }
        public string actualSpeed6 { get; set; }
        /// <summary>
        /// Nullable, so each speed check has three states, with null (not set) kept apart from true
        /// and false.
        /// </summary>
        public bool? actualSpeedOK1 { get; set; }
        public bool? actualSpeedOK2 { get; set; }
        public bool? actualSpeedOK3 { get; set; }
        public bool? actualSpeedOK4 { get; set; }
        public bool? actualSpeedOK5 { get; set; }
        public bool? actualSpeedOK6 { get; set; }
        public bool ownerLock { get; set; }
        public bool showStart { get; set; }
        public string calculatedDurationFormatted { get; set; }
        public string scheduledDurationFormatted { get; set; }
        public string noteFaseArca { get; set; }
        public string previousName { get; set; }
        public decimal? previousQtyDone { get; set; }
        public bool isMaintenance { get; set; }
        public bool qualityCheckRequired { get; set; }
        public bool consumptionEnterRequired { get; set; }
        public string customerOrderReference { get; set; }
        public string extraArticleId { get; set; }
        public string parentMachineID { get; set; }
        public string groupName { get; set; }
        public Guid? dashboardId { get; set; }
        public DateTime? maskedEquipment { get; set; }
        public List<InfoField> infoFields { get; set; }
        /// <summary>
        /// FieldsValue and ComponentFieldsValue share an element type but are separate lists, and
        /// both are null until assigned.
        /// </summary>
        public List<Bom.FieldValue> FieldsValue { get; set; }
        public List<Bom.FieldValue> ComponentFieldsValue { get; set; }
        public List<DashBoard.DashOrderComposition> Composition { get; set; }
        /// <summary>
        /// Null until assigned, so readers of the expected and actual quantities must check it
        /// first.
        /// </summary>
        public CompleteStatus completeStatus { get; set; }
    }
}

namespace SharedModels.Obnozo
{
    /// <summary>
    /// One order line linked to an operation. orderId is a string while orderId_Int is a nullable
    /// int; they are separate properties and nothing keeps them equal.
    /// </summary>
    public class OrderData
    {
        public int bomSequence { get; set; }
        public string productId { get; set; }
        public string productCode { get; set; }
        public string productDescription { get; set; }
        public string productDescriptionFull { get; set; }
        public string orderId { get; set; }
        public string orderNumber { get; set; }
        public string orderRowId { get; set; }
        public string drawingId { get; set; }
        public string componentBom { get; set; }
        public string componentRootBomRoot { get; set; }
        public string orderDescription { get; set; }
        public string orderRowDescription { get; set; }
        public string componentDescription { get; set; }
        public decimal qty { get; set; }
        public string customerId { get; set; }
        public string customerName { get; set; }
        public DateTime? deliveryDate { get; set; }
        /// <summary>
        /// Ten custom label strings and ten custom field strings, with no link between a label and
        /// its field in this class.
        /// </summary>
        public string customLabel1 { get; set; }
        public string customLabel2 { get; set; }
        public string customLabel3 { get; set; }
        public string customLabel4 { get; set; }
        public string customLabel5 { get; set; }
        public string customLabel6 { get; set; }
        public string customLabel7 { get; set; }
        public string customLabel8 { get; set; }
        public string customLabel9 { get; set; }
        public string customLabel10 { get; set; }
        public string customField1 { get; set; }
        public string customField2 { get; set; }
        public string customField3 { get; set; }
        public string customField4 { get; set; }
        public string customField5 { get; set; }
        public string customField6 { get; set; }
        public string customField7 { get; set; }
        public string customField8 { get; set; }
        public string customField9 { get; set; }
        public string customField10 { get; set; }
        public int? orderId_Int { get; set; }
    }
}

namespace SharedModels.Obnozo
{
    /// <summary>
    /// The dates and quantities are all nullable, so a record can carry a start with no end yet. ID
    /// defaults to 0.
    /// </summary>
    public class DefectedInfo
    {
        public int ID { get; set; }
        public string Action { get; set; }
        public string Reason { get; set; }
        public DateTime? DateStart { get; set; }
        public DateTime? DateEnd { get; set; }
        public decimal? QtyStart { get; set; }
        public decimal? QtyEnd { get; set; }
    }
}

namespace SharedModels.Obnozo
{
    /// <summary>
    /// The expected and actual quantities default to 0 and scrapsRequest defaults to false; nothing
    /// here compares them.
    /// </summary>
    public class CompleteStatus
    {
        public decimal expectedQty { get; set; }
        public decimal actualQty { get; set; }
        public bool scrapsRequest { get; set; }
    }
}
