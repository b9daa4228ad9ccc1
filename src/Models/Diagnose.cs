/*
 * Holds one snapshot of machine details for data-contract serialization: operating system, memory,
 * processor, graphics, display and disk figures. Every property is a plain [DataMember] with its
 * backing field declared just above it. No setter checks or converts its value, so zeros,
 * negatives and nulls pass through as given.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="Diagnose"/>
    /// </summary>
    [DataContract]
    public class Diagnose
    {
        private string _DiagnoseTimestamp;

        [DataMember]
        public string DiagnoseTimestamp 
{ 
get 
{ 
return _DiagnoseTimestamp;
}
set 
{ 
_DiagnoseTimestamp = value;
}
}

        private string _OperationSystemName;

        [DataMember]
        public string OperationSystemName 
{ 
get 
{ 
return _OperationSystemName;
}
set 
{ 
_OperationSystemName = value;
}
}

        private string _OperationSystemVersion;

        [DataMember]
        public string OperationSystemVersion 
{ 
get 
{ 
return _OperationSystemVersion;
}
set 
{ 
_OperationSystemVersion = value;
}
}

        /// <summary>
        /// Stored as a double with no unit conversion, so whatever unit the caller supplies is what
        /// gets serialized.
        /// </summary>
        private double _SystemRAM;

        [DataMember]
        public double SystemRAM 
{ 
get 
{ 
return _SystemRAM;
}
set 
{ 
_SystemRAM = value;
}
}

        private string _CPUName;

        [DataMember]
        public string CPUName 
{ 
get 
{ 
return _CPUName;
}
set 
{ 
_CPUName = value;
}
}

        private int _PhysicalCPUCount;

        [DataMember]
        public int PhysicalCPUCount 
{ 
get 
{ 
return _PhysicalCPUCount;
}
set 
{ 
_PhysicalCPUCount = value;
}
}

        private string _GraphicCardName;

        [DataMember]
        public string GraphicCardName 
{ 
get 
{ 
return _GraphicCardName;
}
set 
{ 
_GraphicCardName = value;
}
}

        private int _GraphicCardCount;

        [DataMember]
        public int GraphicCardCount 
{ 
get 
{ 
return _GraphicCardCount;
}
set 
{ 
_GraphicCardCount = value;
}
}

        /// <summary>
        /// Width and height are separate longs. Nothing keeps them positive or ties them to the
        /// multi-monitor values below.
        /// </summary>
        private long _PrimaryDisplayResolutionWidth;

        [DataMember]
        public long PrimaryDisplayResolutionWidth 
{ 
get 
{ 
return _PrimaryDisplayResolutionWidth;
}
set 
{ 
_PrimaryDisplayResolutionWidth = value;
}
}

        private long _PrimaryDisplayResolutionHeight;

        [DataMember]
        public long PrimaryDisplayResolutionHeight 
{ 
get 
{ 
return _PrimaryDisplayResolutionHeight;
}
set 
{ 
_PrimaryDisplayResolutionHeight = value;
}
}

        /// <summary>
        /// Kept apart from the primary display pair, so the two sizes can differ; no rule here
        /// links them.
        /// </summary>
        private long _MultiMonitorDesktopResolutionWidth;

        [DataMember]
        public long MultiMonitorDesktopResolutionWidth 
{ 
get 
{ 
return _MultiMonitorDesktopResolutionWidth;
}
set 
{ 
_MultiMonitorDesktopResolutionWidth = value;
}
}

        private long _MultiMonitorDesktopResolutionHeight;

        [DataMember]
        public long MultiMonitorDesktopResolutionHeight 
{ 
get 
{ 
return _MultiMonitorDesktopResolutionHeight;
}
set 
{ 
_MultiMonitorDesktopResolutionHeight = value;
}
}

        /// <summary>
        /// Nothing checks that free space is at most TotalHardDriveSpace. A caller that derives a
        /// used or percent figure must allow for a zero total, such as free 0 over total 0.
        /// </summary>
        private double _FreeHardDriveSpace;

        [DataMember]
        public double FreeHardDriveSpace 
{ 
get 
{ 
return _FreeHardDriveSpace;
}
set 
{ 
_FreeHardDriveSpace = value;
}
}

        private double _TotalHardDriveSpace;

        [DataMember]
        public double TotalHardDriveSpace 
{ 
get 
{ 
return _TotalHardDriveSpace;
}
set 
{ 
_TotalHardDriveSpace = value;
}
}
    }
}
