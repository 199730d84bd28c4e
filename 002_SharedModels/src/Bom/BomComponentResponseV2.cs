/*
 * Plain data classes and enums for components, their phases, operations and fields, as they are
 * returned and as they are sent back. BomComponentResponseV2 nests child components in
 * dependencies and carries fields and operations. The Insert and Update classes hold request
 * payloads that set fields through keyed FieldValue pairs instead of full FieldResponse objects.
 * No class holds logic, and every property is a public get/set, so nothing here checks ranges,
 * nulls or whether ids agree. Lists stay null unless the creator or the deserializer fills them.
 */
using System;
using System.Collections.Generic;
using SharedModels.DRARILOR;

namespace SharedModels.Bom
{
    /// <summary>
    /// Members have no explicit values, so they take 0 to 3 in declaration order. Reordering or
    /// inserting a member changes the number of every later one wherever the enum is stored or sent
    /// as an integer.
    /// </summary>
    public enum BomVisibilityContext
    {
        odp,
        quotation,
        production,
        draft
    }

    /// <summary>
    /// One component node. The dependencies list holds child nodes of the same type, so a whole
    /// tree can be nested in one object; a null or empty list makes the node a leaf as far as this
    /// type goes.
    /// </summary>
    public class BomComponentResponseV2
    {
        public int bomId { get; set; }
        public string bomDescription { get; set; }
        public string code { get; set; }
        public Guid articleId { get; set; }
        public int componentId { get; set; }
        /// <summary>
        /// Nullable, so a response can carry no context at all. contextId is nullable on its own,
        /// and nothing here ties the two together.
        /// </summary>
        public BomVisibilityContext? context { get; set; }
        public int? contextId { get; set; }
        public string createdBy { get; set; }
        /// <summary>
        /// Held as a long rather than a DateTime, so its unit is whatever the producer writes.
        /// </summary>
        public long createdDate { get; set; }
        public List<BomComponentResponseV2> dependencies { get; set; }
        public string description { get; set; }
        public List<FieldResponse> fields { get; set; }
        public int? hierarchyId { get; set; }
        public int? originBomId { get; set; }
        public List<OperationResponse> operations { get; set; }
        /// <summary>
        /// quantity and totalQuantity are independent nullable values; this class does not derive
        /// one from the other.
        /// </summary>
        public decimal? quantity { get; set; }
        public decimal? totalQuantity { get; set; }
        public bool readOnly { get; set; }
        public bool certified { get; set; }
        public bool materialCertified { get; set; }
        public bool canCertify { get; set; }
        public bool canCertifyMaterial { get; set; }
        public ComponentType type { get; set; }
        public int currentVersion { get; set; }
        public int totalVersions { get; set; }
        public bool canDelete { get; set; }
        public bool canEdit { get; set; }
        public string um { get; set; }
        public string umCode { get; set; }
        public string parentUm { get; set; }
        public string parentUmCode { get; set; }
        public decimal? price { get; set; }
        public bool lockedQuotation { get; set; }
        public bool existCertified { get; set; }
    }

    /// <summary>
    /// A phase that groups operations. Its labourTime is a non-nullable decimal, so an unset time
    /// reads as 0.
    /// </summary>
    public class ComponentPhaseResponse
    {
        public int id { get; set; }
        public int? bomId { get; set; }
        public string description { get; set; }
        public decimal labourTime { get; set; }
        public List<OperationResponse> operations { get; set; }
        public int? order { get; set; }
        public PhaseTypeResponse phaseType { get; set; }
    }

    public class ComponentResponse
    {
        public bool isCertified { get; set; }
        public string code { get; set; }
        public string description { get; set; }
        public List<FieldResponse> fields { get; set; }
        public bool hasBom { get; set; }
        public int id { get; set; }
        public ComponentType type { get; set; }
        public string um { get; set; }
        public string umCode { get; set; }
        public string umCodeMachine { get; set; }
        public decimal? umMultiplier { get; set; }
    }

    /// <summary>
    /// Like BomVisibilityContext, the members take 0, 1 and 2 from their order.
    /// </summary>
    public enum ComponentType
    {
        material,
        product,
        semifinished
    }

    public class FieldResponse
    {
        public string caption { get; set; }
        public string formula { get; set; }
        public string hint { get; set; }
        public string key { get; set; }
        /// <summary>
        /// Choices are held as strings in listValues, and value is a string too whatever FieldType
        /// says, so readers convert it themselves.
        /// </summary>
        public List<string> listValues { get; set; }
        public bool? mandatory { get; set; }
        public string tooltip { get; set; }
        public FieldType type { get; set; }
        public string value { get; set; }
        public bool? qualityCheck { get; set; }
        public bool? printable { get; set; }
        /// <summary>
        /// A field may list several contexts; what a null or empty list means is left to the
        /// consumer.
        /// </summary>
        public List<BomVisibilityContext> visibilityContexts { get; set; }
    }

    /// <summary>
    /// Minimal key/value pair that the insert and update payloads use to set fields. key matches
    /// FieldResponse.key by name only, and no link is enforced here.
    /// </summary>
    public class FieldValue
    {
        public string key { get; set; }
        public string value { get; set; }
    }

    public class InsertBomComponentPhase
    {
        public int phaseTypeId { get; set; }
        public int componentId { get; set; }
        public string operationDescription { get; set; }
        public string phaseDescription { get; set; }
        public decimal labourTime { get; set; }
        public decimal equipTime { get; set; }
        public decimal operatorTime { get; set; }
        public string note { get; set; }
        /// <summary>
        /// order is short? here and in the update classes, while the responses use int? or int, so
        /// a value read from a response may need narrowing before it is sent back.
        /// </summary>
        public short? order { get; set; }
        public int? version { get; set; }
        public int? fastForwardThreshold { get; set; }
        public List<FieldValue> fieldsValues { get; set; }
    }

    /// <summary>
    /// All five members are nullable, so any combination may be sent; the receiver decides which
    /// ones are required.
    /// </summary>
    public class InsertHierarchy
    {
        public int? bomId { get; set; }
        public int? childComponentId { get; set; }
        public int? parentComponentId { get; set; }
        public decimal? quantity { get; set; }
        public int? version { get; set; }
    }

    /// <summary>
    /// string and float are C# keywords, so the @ prefix lets them serve as member names. The names
    /// themselves are still string and float, which is what Enum.ToString and name-based
    /// serialization produce.
    /// </summary>
    public enum FieldType
    {
        number,
        @string,
        boolean,
        formula,
        list,
        @float,
        integer,
        price
    }

    /// <summary>
    /// Carries the same three times as the insert and update payloads, but as non-nullable
    /// decimals, so an unset time reads as 0.
    /// </summary>
    public class OperationResponse
    {
        public int? bomId { get; set; }
        public int? componentPhaseId { get; set; }
        public string description { get; set; }
        public List<FieldResponse> fields { get; set; }
        public int id { get; set; }
        public decimal labourTime { get; set; }
        public decimal equipTime { get; set; }
        public decimal operatorTime { get; set; }
        public string note { get; set; }
        public int order { get; set; }
        public int? fastForwardThreshold { get; set; }
        public PhaseTypeResponse phaseType { get; set; }
    }

    public class PhaseTypeResponse
    {
        public bool? absolute { get; set; }
        public string description { get; set; }
        public bool? external { get; set; }
        public bool? delivery { get; set; }
        public List<FieldResponse> fields { get; set; }
        public int? id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Uses a machine type from the SharedModels.Obnozo namespace.
        /// </summary>
        public List<SharedModels.Obnozo.PlatformPhasetypeMachinesMachine> selectedMachines { get; set; }
    }

    /// <summary>
    /// articleId is a string here but a Guid in BomComponentResponseV2, so matching the two needs a
    /// conversion.
    /// </summary>
    public class TextileExtraInfo
    {
        public string articleId { get; set; }
        public string childArticleId { get; set; }
        public int numberOfYarns { get; set; }
        public decimal weight { get; set; }
        public bool isWarp { get; set; }
        public bool isWeft { get; set; }
        public string letter { get; set; }
    }

    public class UpdateBomComponentOperation
    {
        public string description { get; set; }
        public List<FieldValue> fieldsValues { get; set; }
        public decimal labourTime { get; set; }
        public decimal equipTime { get; set; }
        public decimal operatorTime { get; set; }
        public string note { get; set; }
        public short? order { get; set; }
        public int? version { get; set; }
        public int? fastForwardThreshold { get; set; }
    }

    /// <summary>
    /// Only order, description and version can be changed through this payload.
    /// </summary>
    public class UpdateBomComponentPhase
    {
        public short? order { get; set; }
        public string description { get; set; }
        public int? version { get; set; }
    }
}
