using System;
using System.Collections;

namespace DeviceConnections
{
    /// <summary>
    /// Device event handler new active cumulative member list received.
    /// </summary>
    public class ActiveCumulativeListNewRecievedEventArgs : EventArgs
    {
        /// <summary>
        /// All values are set once in the constructor and exposed read-only. The Hashtable is the
        /// caller's own instance, held by reference, so its contents can still change after the
        /// event is raised.
        /// </summary>
        private string _idDevice;
        private string _nameDevice;
        private Hashtable _newMembersCumulativeList;

        /// <summary>
        /// Active cumulative member list new received event.
        /// </summary>
        /// <param name="idDevice">Id device.</param>
        /// <param name="nameDevice">Name device.</param>
        /// <param name="newMembersCumulativeList">New added member cumulative list.</param>
        public ActiveCumulativeListNewRecievedEventArgs(string idDevice, string nameDevice, Hashtable newMembersCumulativeList)
        {
            // No argument is checked; any of them, including the table, may be null and is passed
            // through unchanged.
            _idDevice = idDevice;
            _nameDevice = nameDevice;
            _newMembersCumulativeList = newMembersCumulativeList;
        }

        /// <summary>
        /// Device ID.
        /// </summary>
        public string IdDevice
        {
            get
            {
                return _idDevice;
            }
        }

        /// <summary>
        /// Device name.
        /// </summary>
        public string NameDevice
        {
            get
            {
                return _nameDevice;
            }
        }

        /// <summary>
        /// New added member cumulative list. MembreId used for hashtable key.
        /// </summary>
        public Hashtable NewMembersCumulativeList
        {
            get
            {
                return _newMembersCumulativeList;
            }
        }
    }

    /// <summary>
    /// Device event handler update cumulative member list received.
    /// </summary>
    public class ActiveCumulativeListUpdateRecievedEventArgs : EventArgs
    {
        /// <summary>
        /// This has the same shape as the new-member arguments. The update table is held by
        /// reference, not copied, and it may be null.
        /// </summary>
        private string _idDevice;
        private string _nameDevice;
        private Hashtable _updateMemberscumulativeList;

        /// <summary>
        /// Active update cumulative member list received event.
        /// </summary>
        /// <param name="idDevice">Device ID.</param>
        /// <param name="nameDevice">Device name.</param>
        /// <param name="updateMemberscumulativeList">Update list.</param>
        public ActiveCumulativeListUpdateRecievedEventArgs(string idDevice, string nameDevice, Hashtable updateMemberscumulativeList)
        {
            _idDevice = idDevice;
            _nameDevice = nameDevice;
            _updateMemberscumulativeList = updateMemberscumulativeList;
        }

        /// <summary>
        /// Device ID.
        /// </summary>
        public string IdDevice
        {
            get
            {
                return _idDevice;
            }
        }

        /// <summary>
        /// Device name.
        /// </summary>
        public string NameDevice
        {
            get
            {
                return _nameDevice;
            }
        }

        /// <summary>
        /// Updated device cumulative list. MemberId used for hashtable key.
        /// </summary>
        public Hashtable UpdateMemberscumulativeList
        {
            get
            {
                return _updateMemberscumulativeList;
            }
        }
    }

    /// <summary>
    /// Device event handler cumulative member list received.
    /// </summary>
    public class ActiveTagCumulativeListReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// The whole cumulative table is kept as the raiser gave it and shared by reference, so
        /// changes to it after raising are visible to handlers.
        /// </summary>
        private string _idDevice;
        private string _nameDevice;
        private Hashtable _cumulativeList;

        /// <summary>
        /// Active cumulative member list received event.
        /// </summary>
        /// <param name="idDevice">Id device.</param>
        /// <param name="nameDevice">Name device.</param>
        /// <param name="cumulativeList">Member cumulative list.</param>
        public ActiveTagCumulativeListReceivedEventArgs(string idDevice, string nameDevice, Hashtable cumulativeList)
        {
            _idDevice = idDevice;
            _nameDevice = nameDevice;
            _cumulativeList = cumulativeList;
        }

        /// <summary>
        /// Device ID.
        /// </summary>
        public string IdDevice
        {
            get
            {
                return _idDevice;
            }
        }

        /// <summary>
        /// Device name.
        /// </summary>
        public string NameDevice
        {
            get
            {
                return _nameDevice;
            }
        }

        /// <summary>
        /// Member cumulative list.
        /// </summary>
        public Hashtable CumulativeList
        {
            get
            {
                return _cumulativeList;
            }
        }
    }

    /// <summary>
    /// Device event handler realtime member list received.
    /// </summary>
    public class ActiveTagRealTimeListReceivedEventArgs
    {
        /// <summary>
        /// This class does not derive from EventArgs, so it cannot be passed where an EventArgs is
        /// expected.
        /// </summary>
        private string _idDevice;
        private string _nameDevice;
        private Hashtable _realTimeList;

        /// <summary>
        /// Active realtime member list received event.
        /// </summary>
        /// <param name="idDevice">Device ID.</param>
        /// <param name="nameDevice">Devide name.</param>
        /// <param name="realTimeList">Realtime list.</param>
        public ActiveTagRealTimeListReceivedEventArgs(string idDevice, string nameDevice, Hashtable realTimeList)
        {
            // The realtime table is stored by reference without a null check.
            _idDevice = idDevice;
            _nameDevice = nameDevice;
            _realTimeList = realTimeList;
        }

        /// <summary>
        /// Device ID.
        /// </summary>
        public string IdDevice
        {
            get
            {
                return _idDevice;
            }
        }

        /// <summary>
        /// Device name.
        /// </summary>
        public string NameDevice
        {
            get
            {
                return _nameDevice;
            }
        }

        /// <summary>
        /// Realtime list.
        /// </summary>
        public Hashtable RealTimeList
        {
            get
            {
                return _realTimeList;
            }
        }
    }

    /// <summary>
    /// Device event handler member tag received.
    /// </summary>
    public class ActiveTagReceivedEventArgs
    {
        private string _idDevice;
        private string _nameDevice;
        /// <summary>
        /// These four fields are public and writable, so a handler can change Type, TypeName,
        /// Number and Temperature as seen by handlers called after it. Only IdDevice and NameDevice
        /// stay fixed after construction.
        /// </summary>
        public string _type;
        public string _typeName;
        public string _number;
        public decimal _temperature;

        /// <summary>
        /// Active member tag received event.
        /// </summary>
        /// <param name="idDevice">Device ID.</param>
        /// <param name="nameDevice">Device name.</param>
        /// <param name="type">Tag type.</param>
        /// <param name="typeName">Tag name.</param>
        /// <param name="number">Tag number.</param>
        /// <param name="temperature">Temperature.</param>
        public ActiveTagReceivedEventArgs(string idDevice, string nameDevice, string type, string typeName, string number, decimal temperature)
        {
            // Temperature is stored as given, with no unit conversion or range check here.
            _idDevice = idDevice;
            _nameDevice = nameDevice;
            _type = type;
            _typeName = typeName;
            _number = number;
            _temperature = temperature;
        }

        /// <summary>
        /// Device ID.
        /// </summary>
        public string IdDevice
        {
            get
            {
                return _idDevice;
            }
        }

        /// <summary>
        /// Device name.
        /// </summary>
        public string NameDevice
        {
            get
            {
                return _nameDevice;
            }
        }

        /// <summary>
        /// Member tag type.
        /// </summary>
        public string Type
        {
            get
            {
                return _type;
            }
        }

        /// <summary>
        /// Member tag name.
        /// </summary>
        public string TypeName
        {
            get
            {
                return _typeName;
            }
        }

        /// <summary>
        /// Member tag number.
        /// </summary>
        public string Number
        {
            get
            {
                return _number;
            }
        }

        /// <summary>
        /// Temperature.
        /// </summary>
        public decimal Temperature
        {
            get
            {
                return _temperature;
            }
        }
    }

    /// <summary>
    /// Kimaldi specijalne funkcije. Potvrda dugmeta.
    /// </summary>
    public class CardVerifyKimaldiButtonClickEventArgs
    {
        /// <summary>
        /// Both values are fixed at construction. ButtonClicked is passed through as a string with
        /// no check on its content.
        /// </summary>
        private string _buttonClicked;
        private string _idDevice;

        public CardVerifyKimaldiButtonClickEventArgs(string buttonClicked, string idDevice)
        {
            _buttonClicked = buttonClicked;
            _idDevice = idDevice;
        }

        public string ButtonClicked
        {
            get
            {
                return _buttonClicked;
            }
        }

        public string IdDevice
        {
            get
            {
                return _idDevice;
            }
        }
    }

    /// <summary>
    /// Kimaldi uredjaj obavestava da je prosla kartica. 
    /// </summary>
    public class CardVerifyKimaldiEventArgs
    {
        private string _idDevice;
        private string _nameDevice;
        private string _ipAddressDevice;
        private DeviceConnection.DoorTypeKimaldi _doorType;
        private string _cardNumber;
        private string _allCardInfo;
        private string _commonIdDevice;
        /// <summary>
        /// Every argument is stored unchanged and none is checked for null. CommonIdDevice is kept
        /// separately from IdDevice.
        /// </summary>
        public CardVerifyKimaldiEventArgs(string idDevice, string nameDevice, string ipAddressDevice, DeviceConnection.DoorTypeKimaldi doorType, string cardNumber, string allCardInfo, string commonIdDevice)
        {
            _idDevice = idDevice;
            _nameDevice = nameDevice;
            _ipAddressDevice = ipAddressDevice;
            _cardNumber = cardNumber;
            _doorType = doorType;
            _allCardInfo = allCardInfo;
            _commonIdDevice = commonIdDevice;
        }

        public string IdDevice
        {
            get
            {
                return _idDevice;
            }
        }

        public string NameDevice
        {
            get
            {
                return _nameDevice;
            }
        }

        public string IpAddressDevice
        {
            get
            {
                return _ipAddressDevice;
            }
        }

        public DeviceConnection.DoorTypeKimaldi DoorType
        {
            get
            {
                return _doorType;
            }
        }

        public string CardNumber
        {
            get
            {
                return _cardNumber;
            }
        }

        public string CommonIdDevice
        {
            get
            {
                return _commonIdDevice;
            }
        }

        /// <summary>
        /// AllCardInfo is the only settable member. A handler may rewrite it, and later handlers
        /// and the raiser holding this object see the new value.
        /// </summary>
        public string AllCardInfo {
            get {
                return _allCardInfo;
            }
            set {
                _allCardInfo = value;
            }
        }
    }

    /// <summary>
    /// Device event user verified.
    /// </summary>
    public class DeviceConnVerifyEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Device event user not verified.
    /// </summary>
    public class DeviceConnNotVerifyEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Device event error connecting device.
    /// </summary>
    public class DeviceConnErrorEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Device event finger enrolled.
    /// </summary>
    public class EnrollFingerEventArgs : EventArgs
    {
    }

    /// <summary>
    /// USB device event finger enrolled.
    /// </summary>
    public class EnrollFingerUSBEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Device event finger placed on device.
    /// </summary>
    public class FingerEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Device event RFID card verified.
    /// </summary>
    public class RFIDCardVerifyEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Device event finger image received.
    /// </summary>
    public class ReceiveFingerImageEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Kimaldi device event key pressed.
    /// </summary>
    public class KimaldiOnKeyEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Kimaldi device event digital input changed.
    /// </summary>
    public class KimaldiOnDigitalInputEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Device event door status changed.
    /// </summary>
    public class DoorStatusEventArgs : EventArgs
    {
    }

    /// <summary>
    /// UHF reader event tag received.
    /// </summary>
    public class TagUHFReceived : EventArgs
    {
    }

    /// <summary>
    /// UHF reader event schedule.
    /// </summary>
    public class UHFReaderSchedule : EventArgs
    {
    }

    /// <summary>
    /// LPR device event plate received.
    /// </summary>
    public class LprPlateReceived : EventArgs
    {
    }

    /// <summary>
    /// Counting device event people counted.
    /// </summary>
    public class CountPeopleReceived : EventArgs
    {
    }

    /// <summary>
    /// ZK InBio device event triggered.
    /// </summary>
    public class InbioEventTriggerEventArgs : EventArgs
    {
    }
}
