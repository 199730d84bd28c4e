/*
 * Live view of one machine: identity, status, power and alarm state, counters, energy readings,
 * operator, and ten custom fields, each split into a value and a label. The additionalInfo
 * property derives a single summary string from those custom field pairs on every read. All other
 * members are plain storage.
 */
using System;
using System.Collections.Generic;

namespace SharedModels.Obnozo
{
    public class Machine
    {
        public string id { get; set; }
        public string label { get; set; }
        public string description { get; set; }
        public bool isManual { get; set; }
        public string currentStatus { get; set; }
        /// <summary>
        /// These timestamps are long values here, while MachineConfigFull holds lastLog and
        /// lastGoodData as DateTime, so they must be converted when moving between the two.
        /// </summary>
        public long? lastGoodData { get; set; }
        public bool lastGoodDataAlarm { get; set; }
        public long? lastLog { get; set; }
        public string powerStatus { get; set; }
        public List<MachineStatus> supportedStatuses { get; set; }
        public List<string>? workingResources { get; set; }
        public decimal pieces { get; set; }
        /// <summary>
        /// Spelled defectes, matching MachineData.
        /// </summary>
        public decimal defectes { get; set; }
        public string? departmentId { get; set; }
        public string? orderList { get; set; }
        public bool isMaintenance { get; set; }
        public string? custField01Value { get; set; }
        public string? custField01Label { get; set; }
        public string? custField02Value { get; set; }
        public string? custField02Label { get; set; }
        public string? custField03Value { get; set; }
        public string? custField03Label { get; set; }
        public string? custField04Value { get; set; }
        public string? custField04Label { get; set; }
        public string? custField05Value { get; set; }
        public string? custField05Label { get; set; }
        public string? custField06Value { get; set; }
        public string? custField06Label { get; set; }
        public string? custField07Value { get; set; }
        public string? custField07Label { get; set; }
        public string? custField08Value { get; set; }
        public string? custField08Label { get; set; }
        public string? custField09Value { get; set; }
        public string? custField09Label { get; set; }
        public string? custField10Value { get; set; }
        public string? custField10Label { get; set; }
        public string? alarmCode { get; set; }
        public string? alarmDescription { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword operator serve as the property name; the name itself is
        /// operator.
        /// </summary>
        public string? @operator { get; set; }
        public decimal? kwh { get; set; }
        public decimal? kwRealTime { get; set; }

        /// <summary>
        /// Read-only and rebuilt on each access. Fields 01 to 10 are visited in order, and each one
        /// with a non-empty label appends "label: value - ". A null value prints as nothing, and a
        /// field whose label is null or empty is skipped even if it has a value.
        /// </summary>
        public string additionalInfo 
        {
            get
            {
                string addInfo = "";
                if(!string.IsNullOrEmpty(custField01Label))
                {
                    addInfo += $"{custField01Label}: {custField01Value} - "; 
                }
                if(!string.IsNullOrEmpty(custField02Label))
                {
                    addInfo += $"{custField02Label}: {custField02Value} - "; 
                }
                if(!string.IsNullOrEmpty(custField03Label))
                {
                    addInfo += $"{custField03Label}: {custField03Value} - "; 
                }
                if (!string.IsNullOrEmpty(custField04Label))
                {
                    addInfo += $"{custField04Label}: {custField04Value} - ";
                }
                if (!string.IsNullOrEmpty(custField05Label))
                {
                    addInfo += $"{custField05Label}: {custField05Value} - ";
                }
                if (!string.IsNullOrEmpty(custField06Label))
                {
                    addInfo += $"{custField06Label}: {custField06Value} - ";
                }
                if (!string.IsNullOrEmpty(custField07Label))
                {
                    addInfo += $"{custField07Label}: {custField07Value} - ";
                }
                if (!string.IsNullOrEmpty(custField08Label))
                {
                    addInfo += $"{custField08Label}: {custField08Value} - ";
                }
                if (!string.IsNullOrEmpty(custField09Label))
                {
                    addInfo += $"{custField09Label}: {custField09Value} - ";
                }
                if (!string.IsNullOrEmpty(custField10Label))
                {
                    addInfo += $"{custField10Label}: {custField10Value} - ";
                }

                // Trim removes the trailing space and any leading whitespace, leaving text that
                // ends in "-". Example: labels Speed and Tool with values 10 and T3 give "Speed:
                // 10 - Tool: T3 - ", which trims to "Speed: 10 - Tool: T3 -".
                addInfo = addInfo.Trim();
                // The guard skips Substring when no label was set, because Substring(0, -1) on an
                // empty string would throw.
                if(addInfo.Length > 0)
                {

                    // Drops the final "-", so the example becomes "Speed: 10 - Tool: T3 " with its
                    // trailing space kept.
                    addInfo = addInfo.Substring(0, addInfo.Length - 1);
              
                }
            

                return addInfo;
            }
        }

    }
}
