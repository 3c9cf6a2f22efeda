/*
 * Holds one part number's test settings as public get/set properties, laid out for XML
 * serialization. Filename is marked to be left out of the XML. Clear resets an existing instance
 * to the defaults that a new instance starts with. It does this by copying every public property
 * from a fresh object, so holders of the reference see the reset without being given a new object.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace BrateLor
{
    /// <summary>
    /// One part number's test specification, read from its XML file in the specification
    /// directory.
    /// </summary>
    public class DeviceSpecification
    {
        public enum SerialNumberModesEnum { MANUAL, AUTO_INCREMENT }

        public enum CalibrationTypesEnum
        {
            NONE,
            PORT_1_OPEN,
            PORT_1_SHORT,
            PORT_1_TO_2_THRU,
            PORT_2_OPEN,
            PORT_2_SHORT,
            PORT_2_TO_1_THRU,
            FULL_1_PORT_CALIBRATION_PORT_1,
            FULL_1_PORT_CALIBRATION_PORT_2,
            FULL_1_PORT_CALIBRATION_PORT_2_PLUS_PORT_1_TO_2_THRU,
            FULL_1_PORT_CALIBRATION_PORTS_1_AND_2,
            ONE_PATH_TWO_PORT_CALIBRATION_1_TO_2,
            ONE_PATH_TWO_PORT_CALIBRATION_2_TO_1,
            FULL_2_PORT_CALIBRATION
        }

        public enum ConnectorSexEnum { Male, Female }

        /// <summary>
        /// Strings start as "" rather than null, so a cleared or new specification reads as empty
        /// text.
        /// </summary>
        public string PartNumber { get; set; } = "";
        public string SpecificationVersion { get; set; } = "";
        public string InternalProductName { get; set; } = "";
        public string PortType { get; set; } = "";
        /// <summary>
        /// Unset enum properties take the member with value zero, so after Clear these read Male,
        /// NONE and MANUAL.
        /// </summary>
        public ConnectorSexEnum Port1ConnectorSex { get; set; }
        public ConnectorSexEnum Port2ConnectorSex { get; set; }
        public CalibrationTypesEnum CalibrationType { get; set; }
        /// <summary>
        /// Each instance gets its own list objects, so two specifications never share one list.
        /// </summary>
        public List<string> CalibrationKitList { get; set; } = new List<string>();
        public bool IsRemoteLock { get; set; }
        public string StateFileName { get; set; } = "";
        public List<string> VnaInitializationScpiCommandList { get; set; } = new List<string>();
        public bool IsSaveFullTraceData { get; set; }
        public string Photo_Port1_Open { get; set; } = "";
        public string Photo_Port1_Short { get; set; } = "";
        public string Photo_Port1_Load { get; set; } = "";
        public string Photo_Port1to2_Thru { get; set; } = "";
        public string Photo_Port2_Open { get; set; } = "";
        public string Photo_Port2_Short { get; set; } = "";
        public string Photo_Port2_Load { get; set; } = "";
        public string Photo_Port2to1_Thru { get; set; } = "";
        public bool IsItar { get; set; }
        public bool IsAutoPrintVnaScreenshot { get; set; }
        public bool IsAutoSaveVnaScreenshot { get; set; }
        public SerialNumberModesEnum SerialNumberMode { get; set; }

        /// <summary>
        /// The specification file's name without its extension; not part of the file.
        /// </summary>
        [XmlIgnore]
        public string Filename { get; set; } = "";

        /// <summary>
        /// Empties this object in place, so every holder of it sees it cleared.
        /// </summary>
        public void Clear()
        {
            DeviceSpecification empty = new DeviceSpecification();
            // Every public property, Filename included, is overwritten, so each property this
            // class declares must have a public setter.
            foreach (PropertyInfo property in typeof(DeviceSpecification).GetProperties())
            {
                // The fresh object's new lists are assigned here, so any list reference taken
                // earlier keeps its old contents.
                property.SetValue(this, property.GetValue(empty));
            }
        }
    }
}
