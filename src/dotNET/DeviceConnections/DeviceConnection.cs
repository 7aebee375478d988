/*
 * Provides the abstract base for device connection classes: it stores connection settings,
 * behaviour flags and the last error, declares the operations each concrete device class must
 * implement, and exposes the events through which device activity reaches the rest of the program.
 * A derived class picks the constructor that matches its transport (network address and port,
 * serial port and rate, a shared SupremaServer or VirdiServer object, or no address at all). That
 * constructor fills only the fields for that transport and leaves the rest at their defaults. C#
 * only lets the declaring class invoke an event, so derived classes report readings,
 * verifications, connection changes and door state through the protected raiser methods near the
 * end. Static fields hold SDK and server start-up flags shared by every instance in the process.
 */
using AccessUtils;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using VirdiServer;

namespace DeviceConnections
{
        /// <summary>
        /// Abstract, so objects exist only as derived classes. A non-abstract derived class must
        /// override every abstract member below before it compiles, including operations its device
        /// cannot perform.
        /// </summary>
        public abstract class DeviceConnection
        {
                /// <summary>
                /// Values start at 2 and run without gaps to 48, then jump to Unknow at 99. So 0
                /// and 1, including the default of an unassigned field of this type, match no
                /// member, and a switch on this type needs a default branch to handle them.
                /// </summary>
                public enum DevicesType
                {
                        ZkRfidDevice = 2,
                        ZkDevice = 3,
                        ZkDeviceAndRfid = 4,
                        IClock = 5,
                        Ingecom = 6,
                        ControlCardKimaldi = 7,
                        KimaldiBioMax2 = 8,
                        Anviz = 9,
                        AnvizT50 = 10,
                        ZkUSB = 11,
                        AnvizUSB = 12,
                        SupremaUSB = 13,
                        Suprema = 14,
                        SupremaBioLite = 15,
                        ZkNewDevice = 16,
                        FkT58TDevice = 17,
                        ZKiFace = 18,
                        SupremaUSBv2 = 19,
                        MarkTraceNew = 20,
                        SupremaBioEntry = 21,
                        SupremaXPass = 22,
                        PromagUSB = 23,
                        T53Device = 24,
                        ZkInBioDevice = 25,
                        TA50Device = 26,
                        ZkC3Device = 27,
                        ZkUSBv10 = 28,
                        Mobile = 29,
                        GPRS = 30,
                        SupremaBioEntryW = 31,
                        SupremaFaceStation = 32,
                        SupremaXpassSlim = 33,
                        SupremaBioStation2 = 34,
                        SupremaXStation = 35,
                        SupremaDStation = 36,
                        IClockWorkCode = 37,
                        UHFReader = 38,
                        UHFUSBReader = 39,
                        KMTronic = 40,
                        SupremaFirmware2 = 41,
                        Virdi = 42,
                        VirdiUSB = 43,
                        ZkUniversal = 44,
                        TaskDevice = 45,
                        ZK_SLK = 46,
                        LPR = 47,
                        CountDevice = 48,
                        /// <summary>
                        /// Sits at 99, outside the 2 to 48 run, so appending members from 49 upward
                        /// leaves its value unchanged; TimeTrackDevicesType.Unknow copies this
                        /// number.
                        /// </summary>
                        Unknow = 99,
                }

                /// <summary>
                /// Takes its numbers from DevicesType only where a member is defined by a cast from
                /// it: 2 to 5, and 21 upward. Members 6 to 17 use their own numbering, so casting
                /// between the two enums by value changes the name in that range. For example,
                /// DevicesType.Anviz is 9, and (TimeTrackDevicesType)9 is AnvizUSB, while
                /// TimeTrackDevicesType.Anviz is 7.
                /// </summary>
                public enum TimeTrackDevicesType
                {
                        ZkRfidDevice = (int)DevicesType.ZkRfidDevice,
                        ZkDevice = (int)DevicesType.ZkDevice,
                        ZkDeviceAndRfid = (int)DevicesType.ZkDeviceAndRfid,
                        IClock = (int)DevicesType.IClock,
                        /// <summary>
                        /// No DevicesType member of this name exists, and DevicesType uses 6 for
                        /// Ingecom, so a value of 6 means different things in the two enums.
                        /// </summary>
                        USB = 6,
                        Anviz = 7,
                        AnvizT50 = 8,
                        AnvizUSB = 9,
                        SupremaUSB = 10,
                        Suprema = 11,
                        SupremaBioLite = 12,
                        /// <summary>
                        /// Also has no DevicesType counterpart; in DevicesType the number 13 is
                        /// SupremaUSB, while here SupremaUSB is 10.
                        /// </summary>
                        PC = 13,
                        ZkNewDevice = 14,
                        FkT58TDevice = 15,
                        /// <summary>
                        /// ZKiFace is 16 here but 18 in DevicesType, and SupremaUSBv2 is 17 here
                        /// but 19 there. Casting DevicesType.ZKiFace to this enum therefore gives
                        /// 18, which names nothing here.
                        /// </summary>
                        ZKiFace = 16,
                        SupremaUSBv2 = 17,
                        /// <summary>
                        /// From this member on, every value is copied from DevicesType, so 18 to 20
                        /// stay unnamed in this enum, and DevicesType.MarkTraceNew (20) has no
                        /// member here.
                        /// </summary>
                        SupremaBioEntry = (int)DevicesType.SupremaBioEntry,
                        SupremaXPass = (int)DevicesType.SupremaXPass,
                        PromagUSB = (int)DevicesType.PromagUSB,
                        T53Device = (int) DevicesType.T53Device,
                        ZkInBioDevice = (int)DevicesType.ZkInBioDevice,
                        TA50Device = (int) DevicesType.TA50Device,
                        ZkC3Device = (int)DevicesType.ZkC3Device,
                        ZkUSBv10 = (int)DevicesType.ZkUSBv10,
                        Mobile = (int)DevicesType.Mobile,
                        GPRS = (int)DevicesType.GPRS,
                        SupremaBioEntryW = (int)DevicesType.SupremaBioEntryW,
                        SupremaFaceStation = (int)DevicesType.SupremaFaceStation,
                        SupremaXpassSlim = (int)DevicesType.SupremaXpassSlim,
                        SupremaBioStation2 = (int)DevicesType.SupremaBioStation2,
                        SupremaXStation = (int)DevicesType.SupremaXStation,
                        SupremaDStation = (int)DevicesType.SupremaDStation,
                        IClockWorkCode = (int)DevicesType.IClockWorkCode,
                        UHFReader = (int)DevicesType.UHFReader,
                        UHFUSBReader = (int)DevicesType.UHFUSBReader,
                        KMTronic = (int)DevicesType.KMTronic,
                        SupremaFirmware2 = (int)DevicesType.SupremaFirmware2,
                        Virdi = (int)DevicesType.Virdi,
                        VirdiUSB = (int)DevicesType.VirdiUSB,
                        ZkUniversal = (int)DevicesType.ZkUniversal,
                        TaskDevice = (int)DevicesType.TaskDevice,
                        ZK_SLK = (int)DevicesType.ZK_SLK,
                        LPR = (int)DevicesType.LPR,
                        CountDevice = (int)DevicesType.CountDevice,
                        /// <summary>
                        /// Copied from DevicesType, so both enums use 99 for an unknown device and
                        /// that value survives a cast in either direction with its name intact.
                        /// </summary>
                        Unknow = (int)DevicesType.Unknow,
                }

                /// <summary>
                /// Numbered 1 to 4, so the default value 0 of an unset field or local of this type
                /// is none of the four door kinds.
                /// </summary>
                public enum DoorTypeKimaldi
                {
                        UART_0 = 1,
                        UART_1 = 2,
                        TTL_0 = 3,
                        TTL_1 = 4,
                }

                /// <summary>
                /// Values are neither in declaration order nor contiguous (0, 1, 2, 4; 3 is
                /// skipped). H10_D13 is 0, so it is what default(KimaldiCardType) and an unassigned
                /// field yield, even though Mifare is listed first with 1.
                /// </summary>
                public enum KimaldiCardType
                {
                        Mifare = 1,
                        H10_D13 = 0,
                        H8_D10 = 2,
                        H6_D8 = 4,
                }

                /// <summary>
                /// Each digit key's value equals the digit, so num7 casts to the integer 7 with no
                /// lookup. The six function keys follow from 10 to 15, so all sixteen values fit in
                /// four bits.
                /// </summary>
                public enum KimaldiKey
                {
                        num0 = 0,
                        num1 = 1,
                        num2 = 2,
                        num3 = 3,
                        num4 = 4,
                        num5 = 5,
                        num6 = 6,
                        num7 = 7,
                        num8 = 8,
                        num9 = 9,
                        GO_IN = 10,
                        GO_OUT = 11,
                        F1_UP = 12,
                        F2_DOWN = 13,
                        ENTER = 14,
                        CLR = 15
                }

                /// <summary>
                /// Starts at 1, so 0 names no reader. Two Mifare readers have separate numbers (2
                /// and 5), so a test for Mifare readers by value has to check both.
                /// </summary>
                public enum ReaderTypeKimaldi
                {
                        RFID_EM = 1,
                        RFID_Mifare = 2,
                        Magstripe = 3,
                        RFID_H10302 = 4,
                        RFID_Mifare_Promag = 5,
                        Barcode = 6
                }

                /// <summary>
                /// Starts at 1, so a DoorStatusType that was never assigned reads as 0 and matches
                /// none of IGNORED, OPEN or CLOSED.
                /// </summary>
                public enum DoorStatusType
                {
                        IGNORED = 1,
                        OPEN = 2,
                        CLOSED = 3,
                }

                /// <summary>
                /// Ordered by rising severity from INFO (1) to FATAL (4), so a numeric comparison
                /// such as level &gt;= ERROR selects the two most severe levels.
                /// </summary>
                public enum LogType
                {
                        INFO = 1,
                        DEBUG = 2,
                        ERROR = 3,
                        FATAL = 4
                }

                /// <summary>
                /// Numbered implicitly from 0 upward, so Error_Connecting_Device is 0. It is
                /// therefore the value _lastError holds before any derived class assigns one.
                /// Inserting a member in the middle renumbers every member after it; that matters
                /// wherever these numbers are stored or compared.
                /// </summary>
                protected enum LastError
                {
                        Error_Connecting_Device = 0,
                        Error_Disconnecting_Device,
                        Error_Enabling_Device,
                        Error_Restarting_Device,
                        Error_ClearAdministrators_Device,
                        Error_ClearLog_Device,
                        Error_ClearAllData_Device,
                        Error_SettingDeviceTime_Device,
                        Error_CancelingOperation_Device,
                        Error_ChangingState_Device,
                        Error_StartingEnroll_Device,
                        Error_SettingEnroll_Device,
                        Error_SettingUserInfo_Device,
                        Error_GettingDeviceInfo_Device,
                        Error_GettingFirmwareInfo_Device,
                        Error_BeepDevice_Device,
                        Error_PlaySound_Device,
                        Error_ClearLCD_Device,
                        Error_WriteLCD_Device,
                        /// <summary>
                        /// A message for this member exists in GetStringFromLastError, so overrides
                        /// of abstract members that a device cannot perform have a ready error code
                        /// to report.
                        /// </summary>
                        Error_Method_Not_Suported,
                        Error_GettingDeviceStatus_Device,
                        Error_GettingGeneralLogData_Device,
                        Error_DeletingEnrollData_Device,
                        Error_GettingUserInfo_Device,
                        Error_GettingEnrollDataStr_Device,
                        Error_GettingTag_ActiveDevice,
                        Errot_RemovingIDFromHashTable,
                        Error_UnspecifiedError,
                        Error_StartingGPRS_Server,
                        Error_StopingGRPS_Server,
                        Error_ReleasingMovimentsOnBuffer,
                        Error_ProcessingReceivedAttLogGPRS,
                        Error_GettingAllUserInfo,
                        Error_GettingProductCode_Device,
                        Error_SettingCardNumber,
                        Error_UnlockingDoor,
                        Error_SettingAccessPeriodOfTime,
                        Error_ReadingRfidCard,
                        Error_GetWorkCode,
                        Error_SetWorkCode,
                        Error_DeleteWorkCode
                }

                /// <summary>
                /// Read by GetStringFromLastError. Nothing in this class assigns it, so derived
                /// classes must set it before they ask for the matching message.
                /// </summary>
                protected LastError _lastError;
                /// <summary>
                /// Backs the read-only LastErrorString property. Most constructors start it as an
                /// empty string, but the two constructors that take a tcpPort leave it null until a
                /// derived class assigns it, so code reading LastErrorString has to allow for null
                /// as well as empty.
                /// </summary>
                protected string _lastErrorString;
                /// <summary>
                /// Public and assigned only by the constructor that takes a SupremaServer argument;
                /// under every other constructor it stays null.
                /// </summary>
                public SupremaServer.SupremaServer _supremaServer;
                /// <summary>
                /// Public and assigned only by the constructor that takes a VirdiServer argument;
                /// objects built any other way hold null here.
                /// </summary>
                public VirdiServer.VirdiServer _virdiServer;
                /// <summary>
                /// Only stored and read through Connected; no code in this class changes it when a
                /// connection opens or closes.
                /// </summary>
                protected bool _connected;
                protected string _idDevice;
                protected string _name;
                protected string _location;
                /// <summary>
                /// An integer device password, kept apart from _communicationPassword, which is a
                /// string used together with _communicationLogin.
                /// </summary>
                protected int _password;
                protected string _ip;
                protected int _port;
                protected bool _enable;
                /// <summary>
                /// Set by the constructors that also take password, port or serial settings; the
                /// constructors without a machineNumber argument leave it at 0.
                /// </summary>
                protected int _machineNumber;
                /// <summary>
                /// Filled together with _bountRate by the serial constructors; the constructor with
                /// serverIP also sets the port but not the rate.
                /// </summary>
                protected int _comPort;
                protected int _bountRate;
                /// <summary>
                /// Stored only by the constructor that takes portGPRS, separate from _port, so one
                /// object can hold both a normal port and this one.
                /// </summary>
                protected int _portGPRS;
                protected string _communicationPassword;
                protected string _communicationLogin;
                /// <summary>
                /// This field, _attenuator, _deviceAddress and _bufferMode are filled only by the
                /// constructor that takes an address string; every other constructor leaves them at
                /// 0, null or false.
                /// </summary>
                protected int _interval;
                protected int _attenuator;
                protected string _deviceAddress;
                protected bool _bufferMode;
                /// <summary>
                /// Raw stored value. Readers should go through TimerBufferInterval, which replaces
                /// zero or negative values with a fallback.
                /// </summary>
                protected int _timerBufferInterval;
                /// <summary>
                /// Private, so derived classes reach the door table only through the DoorDevices
                /// property.
                /// </summary>
                private Hashtable _doorDevices;
                /// <summary>
                /// Allocated only by the constructor that takes doorDevices; with any other
                /// constructor it is null until a derived class creates it.
                /// </summary>
                protected Hashtable _digitalInput;
                /// <summary>
                /// Neither this nor _timeTrackDeviceType is set by any constructor here. Each
                /// derived class has to assign them, or they stay 0.
                /// </summary>
                protected DevicesType _deviceType;
                protected TimeTrackDevicesType _timeTrackDeviceType;
                /// <summary>
                /// Stored by the two constructors taking realTimeInterval or intervalRealTime; the
                /// rest leave it at 0.
                /// </summary>
                protected int _supremaRealTimeInterval;
                protected string _serverIP;
                /// <summary>
                /// Unsigned and set only by the constructor that also takes a SupremaServer;
                /// _serialNumberZK is a separate string used by another constructor.
                /// </summary>
                protected uint _serialNumber;
                /// <summary>
                /// Private with no constructor assignment, so TimeOpen reads 0 until something
                /// calls its setter.
                /// </summary>
                private int _timeOpen;
                /// <summary>
                /// Never assigned in this class; KspIdDevRelations exposes whatever a derived class
                /// puts here, or null.
                /// </summary>
                protected Hashtable _kspIdDevRelations;
                /// <summary>
                /// The first constructor stores the caller's value, several others store
                /// string.Empty, and the login-based and tcpPort-serial constructors leave it null.
                /// </summary>
                protected string _code;
                protected string _serialNumberZK;
                /// <summary>
                /// Only readable from outside through IsC3, which has no setter, so only derived
                /// classes can change it.
                /// </summary>
                protected bool _isC3;
                /// <summary>
                /// Every constructor resets this to false; after that only the IsInUse setter
                /// changes it.
                /// </summary>
                protected bool _isInUse;

                #region Events
                /// <summary>
                /// Each event in this region has a matching protected raiser method further down.
                /// Derived classes cannot invoke an event declared in a base class, so they must
                /// call those raisers to reach subscribers.
                /// </summary>
                public event UserVerifyEventHandler OnVerifyUser;
                public event UserVerifyAnvizEventHandler OnVerifyUserAnviz;
                public event UserNotVerifyEventHandler OnNotVerifyUser;
                public event ConnectDeviceEventHandler OnErrorConnectingDevice;
                public event EnrollFingerEventHandler OnEnrollFingerDevice;
                public event EnrollFingerEventUSBHandler OnEnrollFingerUSB;
                public event FingerEventHandler OnFingerDevice;
                public event RFIDCardVerifyEventHandler OnVerifyRFIDCard;
                public event ReceiveFingerImageEventHandler onReceiveFingerImage;
                public event ActiveTagReceivedEventHandler onReceiveNewActiveTag;
                public event ActiveTagCumulativeListReceivedEventHandler onReceiveNewCumulativeListActiveTag;
                public event ActiveTagRealTimeListReceivedEventHandler onReceiveNewRealTimeListActiveTag;
                public event ActiveCumulativeListNewRecievedEventHandler onReceiveNewMembersCumulativeListActiveTag;
                public event ActiveCumulativeListUpdateRecievedEventHandler onReceiveUpdatesMembersCumulativeListActiveTag;
                public event CardVerifyKimaldiEventHandler OnVerifyCardKimaldi;
                public event CardVerifyKimaldiButtonClickEventHandler OnKimaldiButtonClick;
                public event ConnectDevice OnConnect;
                public event DisconnectDevice OnDisconnect;
                public event KimaldiOnKeyEventHandler OnKimaldiKey;
                public event KimaldiOnDigitalInputEventHandler OnKimaldiDigitalInput;
                public event DoorStatusHandler OnDoorStatusChanged;
                public event TagUHFReceivedHandler OnTagUHFReceived;
                public event UHFReaderScheduleHandler OnUHFReaderSchedule;
                public event LprPlateReceivedHandler OnLprPlateReceived;
                public event CountPeopleReceivedHandler OnCountPeopleReceived;

                /// <summary>
                /// Raised through InbioEventTriggerReceived. It is kept apart from the other events
                /// but follows the same pattern.
                /// </summary>
                public event InbioEventTriggerHandler OnInbioEventTrigger;
                #endregion Events

                /// <summary>
                /// No setter, so code outside the class hierarchy can only read it. The text is
                /// whatever a derived class last stored in _lastErrorString, which it can fill from
                /// GetStringFromLastError.
                /// </summary>
                public string LastErrorString
                {
                        get { return _lastErrorString; }
                }

                /// <summary>
                /// Maps the current _lastError to a fixed Portuguese message for display. It only
                /// returns the text and does not copy it into _lastErrorString, so LastErrorString
                /// changes only when a derived class stores the result.
                /// </summary>
                protected string GetStringFromLastError()
                {
                        // A member added to LastError without a case here falls to the default
                        // branch and gets the generic unspecified-error text. The same happens to
                        // any integer cast to LastError that is outside the enum's range.
                        switch (_lastError)
                        {
                                case LastError.Error_Connecting_Device: { return "Erro ao tentar estabelecer ligação com o equipamento!"; }
                                case LastError.Error_Disconnecting_Device: { return "Erro ao tentar quebrar ligação com o equipamento!"; }
                                case LastError.Error_Enabling_Device: { return "Erro ao tentar activar equipamento!"; }
                                case LastError.Error_Restarting_Device: { return "Erro ao tentar reiniciar equipamento!"; }
                                case LastError.Error_ClearAdministrators_Device: { return "Erro ao tentar apagar administradores!"; }
                                case LastError.Error_ClearLog_Device: { return "Erro ao tentar apagar registos!"; }
                                case LastError.Error_ClearAllData_Device: { return "Erro ao tentar apagar toda a informação do dispositivo!"; }
                                case LastError.Error_SettingDeviceTime_Device: { return "Erro ao tentar alterar a hora no equipamento!"; }
                                case LastError.Error_CancelingOperation_Device: { return "Erro ao tentar cancelar a operação!"; }
                                case LastError.Error_ChangingState_Device: { return "Erro ao tentar mudar o estado do equipamento!"; }
                                case LastError.Error_StartingEnroll_Device: { return "Erro ao iniciar o registo da impressão digital!"; }
                                case LastError.Error_SettingEnroll_Device: { return "Erro ao registar a impressão digital no equipamento!"; }
                                case LastError.Error_SettingUserInfo_Device: { return "Erro ao registar utilizador no equipamento!"; }
                                case LastError.Error_GettingDeviceInfo_Device: { return "Erro ao obter informação do equipamento!"; }
                                case LastError.Error_GettingFirmwareInfo_Device: { return "Erro ao obter a versão do firmware do equipamento!"; }
                                case LastError.Error_BeepDevice_Device: { return "Erro ao tentar emitir sinal sonoro!"; }
                                case LastError.Error_PlaySound_Device: { return "Erro ao reproduzir som!"; }
                                case LastError.Error_ClearLCD_Device: { return "Erro ao tentar limpar LCD!"; }
                                case LastError.Error_WriteLCD_Device: { return "Erro ao escrever para o LCD!"; }
                                case LastError.Error_Method_Not_Suported: { return "Funcionalidade não suportada!"; }
                                case LastError.Error_GettingDeviceStatus_Device: { return "Erro ao tentar obter o estado do equipamento!"; }
                                case LastError.Error_GettingGeneralLogData_Device: { return "Erro ao tentar obter os logs do equipamento!"; }
                                case LastError.Error_DeletingEnrollData_Device: { return "Erro ao tentar apagar as impressões digitais do utilizador!"; }
                                case LastError.Error_GettingUserInfo_Device: { return "Erro ao tentar obter a informação do utilizador!"; }
                                case LastError.Error_GettingEnrollDataStr_Device: { return "Erro ao tentar obter as impressões digitais do utilizador!"; }
                                case LastError.Error_GettingTag_ActiveDevice: { return "Erro ao tentar lêr tag activa!"; }
                                case LastError.Errot_RemovingIDFromHashTable: { return "Erro ao tentar eliminar a tag da lista"; }
                                // Shares its text with the default branch, so the message alone
                                // cannot tell this member apart from a value that has no case.
                                case LastError.Error_UnspecifiedError: { return "Ocorreu um erro não especificado"; }
                                case LastError.Error_StartingGPRS_Server: { return "Erro ao iniciar o servidor de GRPS!"; }
                                case LastError.Error_StopingGRPS_Server: { return "Erro ao parar o servidor de GRPS!"; }
                                case LastError.Error_ReleasingMovimentsOnBuffer: { return "Erro ao libertar os movimentos do buffer do dispositivo"; }
                                case LastError.Error_ProcessingReceivedAttLogGPRS: { return "Erro ao processar movimento recebido através do GRPS"; }
                                case LastError.Error_GettingAllUserInfo: { return "Erro ao tentar obter informação de todos os utilizadores!"; }
                                case LastError.Error_GettingProductCode_Device: { return "Erro ao obter o numero de série do equipamento!"; }
                                case LastError.Error_SettingCardNumber: { return "Erro ao guardar o numero de cartão no equipamento!"; }
                                case LastError.Error_UnlockingDoor: { return "Erro ao abrir a porta!"; }
                                case LastError.Error_SettingAccessPeriodOfTime: { return "Erro ao definir um horário de acesso no dispositivo"; }
                                case LastError.Error_ReadingRfidCard: { return "Não foi possível ler o cartão RFID!"; }
                                case LastError.Error_GetWorkCode: { return "Não foi possível obter o work code!"; }
                                case LastError.Error_SetWorkCode: { return "Não foi possível adicionar o work code!"; }
                                case LastError.Error_DeleteWorkCode: { return "Não foi possível eliminar o work code!"; }
                                // Catch-all that makes the method always return a non-null string,
                                // whatever _lastError holds.
                                default: { return "Ocorreu um erro não especificado"; }
                        }
                }

                /// <summary>
                /// The public setter only stores the flag; it neither connects nor disconnects, so
                /// the value can disagree with the device's real state if outside code sets it.
                /// </summary>
                public bool Connected
                {
                        get { return _connected; }
                        set { _connected = value; }
                }

                /// <summary>
                /// Plain stored value with no range check; constructors that do not take
                /// machineNumber leave it at 0.
                /// </summary>
                public int MachineNumber
                {
                        get { return _machineNumber; }
                        set { _machineNumber = value; }
                }

                /// <summary>
                /// Setting this only changes the stored flag; turning the device itself on or off
                /// is done by the abstract EnableDevice.
                /// </summary>
                public bool Enable
                {
                        get { return _enable; }
                        set { _enable = value; }
                }

                /// <summary>
                /// No validation, so 0 or a negative number is accepted. The serial-only
                /// constructors never set it and leave 0.
                /// </summary>
                public int Port
                {
                        get { return _port; }
                        set { _port = value; }
                }

                /// <summary>
                /// Null for the constructors that take no ip, such as the name-and-location-only
                /// ones.
                /// </summary>
                public string Ip
                {
                        get { return _ip; }
                        set { _ip = value; }
                }

                /// <summary>
                /// Integer form of the device password; compare CommunicationPassword, which is a
                /// string.
                /// </summary>
                public int Password
                {
                        get { return _password; }
                        set { _password = value; }
                }

                /// <summary>
                /// Only the login-based constructor and the one with inbioEventTrigger fill this;
                /// elsewhere it is null unless set here.
                /// </summary>
                public string CommunicationPassword
                {
                        get { return _communicationPassword; }
                        set { _communicationPassword = value; }
                }

                /// <summary>
                /// Stored only by the login-based constructor; paired with CommunicationPassword.
                /// </summary>
                public string CommunicationLogin
                {
                        get { return _communicationLogin; }
                        set { _communicationLogin = value; }
                }

                public string Location
                {
                        get { return _location; }
                        set { _location = value; }
                }

                public string Name
                {
                        get { return _name; }
                        set { _name = value; }
                }

                /// <summary>
                /// Null when the object was built with the constructor that receives only name and
                /// location, because that one takes no id.
                /// </summary>
                public string IdDevice
                {
                        get { return _idDevice; }
                        set { _idDevice = value; }
                }

                /// <summary>
                /// The setter stores anything without checks; the fallback is applied on every read
                /// instead.
                /// </summary>
                public int TimerBufferInterval
                {
                        get
                        {
                                // Example: a stored 0 or -50 reads back as 1000, while a stored
                                // 250 reads back as 250. The raw field keeps the original number.
                                if (_timerBufferInterval <= 0)
                                        return 1000;
                                else
                                        return _timerBufferInterval;
                        }
                        set { _timerBufferInterval = value; }
                }

                /// <summary>
                /// Get-only and backed by _deviceType, which no constructor here sets. It reads as
                /// (DevicesType)0, which is not a named member, until a derived class assigns the
                /// field.
                /// </summary>
                public DevicesType DeviceType
                {
                        get { return _deviceType; }
                }

                /// <summary>
                /// Like DeviceType, this reads 0 until a derived class sets the field. 0 is not a
                /// TimeTrackDevicesType member either, since that enum starts at 2.
                /// </summary>
                public TimeTrackDevicesType TimeTrackDeviceType
                {
                        get { return _timeTrackDeviceType; }
                }

                /// <summary>
                /// Read-only here; the backing field is never set in this class, so it stays false
                /// unless a derived class changes it.
                /// </summary>
                public bool IsC3
                {
                        get { return _isC3; }
                }

                /// <summary>
                /// Hashtable is a reference type, so callers get the same table the object uses,
                /// and changes they make to it are seen by the derived class. The setter swaps in a
                /// whole new table.
                /// </summary>
                public Hashtable DoorDevices
                {
                        get { return _doorDevices; }
                        set { _doorDevices = value; }
                }

                /// <summary>
                /// Null unless the doorDevices constructor was used or a derived class assigned
                /// _digitalInput. No setter exists here.
                /// </summary>
                public Hashtable DigitalInput
                {
                        get { return _digitalInput; }
                }

                /// <summary>
                /// Backed by a private field that no constructor sets, so it is 0 until assigned
                /// through this setter.
                /// </summary>
                public int TimeOpen
                {
                        get { return _timeOpen; }
                        set { _timeOpen = value; }
                }

                /// <summary>
                /// Get-only over a field this class never fills, so it returns null unless a
                /// derived class created the table.
                /// </summary>
                public Hashtable KspIdDevRelations
                {
                        get { return _kspIdDevRelations; }
                }

                /// <summary>
                /// The backing field is declared further down with an initial 0. Only the
                /// constructor taking a SupremaServer sets it from an argument.
                /// </summary>
                public int SupremaMode
                {
                        get { return _supremaMode; }
                        set { _supremaMode = value; }
                }

                /// <summary>
                /// Starts false and is set from an argument only by the constructor that also takes
                /// serialNumberZK.
                /// </summary>
                public bool IsAdms
                {
                        get { return _isAdms; }
                        set { _isAdms = value; }
                }

                /// <summary>
                /// Every constructor sets this from its deleteMovimentsAfterImport argument, so the
                /// field's own initial value is always replaced.
                /// </summary>
                public bool DeleteMovimentsAfterImport
                {
                        get { return _deleteMovimentsAfterImport; }
                        set { _deleteMovimentsAfterImport = value; }
                }

                /// <summary>
                /// Starts at -1 and keeps that value under every constructor except the one that
                /// takes inbioEventTrigger.
                /// </summary>
                public int InbioEventTrigger
                {
                        get { return _inbioEventTrigger; }
                        set
                        {
                                _inbioEventTrigger = value;
                        }
                }

                /// <summary>
                /// Every constructor overwrites the initial true of the backing field with its
                /// accessDevice argument.
                /// </summary>
                public bool IsAccessDevice
                {
                        get { return _accessDevice; }
                        set
                        {
                                _accessDevice = value;
                        }
                }

                /// <summary>
                /// Set by every constructor from isIntegrated; the setter allows later changes
                /// without other side effects.
                /// </summary>
                public bool IsIntegrated
                {
                        get { return _isIntegrated; }
                        set
                        {
                                _isIntegrated = value;
                        }
                }

                /// <summary>
                /// Assigned by each constructor from needCardConversion, so the default true on the
                /// field never survives construction.
                /// </summary>
                public bool NeedCardConversion
                {
                        get { return _needCardConversion; }
                        set
                        {
                                _needCardConversion = value;
                        }
                }

                /// <summary>
                /// Works together with NumberToAddTwoCards; both come from the trailing constructor
                /// arguments that all constructors share.
                /// </summary>
                public bool NeedSentTwoCards
                {
                        get { return _needSentTwoCards; }
                        set
                        {
                                _needSentTwoCards = value;
                        }
                }

                /// <summary>
                /// Each constructor takes this as its last argument, so callers always supply it;
                /// no check rejects negative values.
                /// </summary>
                public int NumberToAddTwoCards
                {
                        get { return _numberToAddTwoCards; }
                        set
                        {
                                _numberToAddTwoCards = value;
                        }
                }

                /// <summary>
                /// The backing field starts false, but every constructor sets it from timeDevice.
                /// </summary>
                public bool IsTimeDevice
                {
                        get { return _timeDevice; }
                        set
                        {
                                _timeDevice = value;
                        }
                }

                /// <summary>
                /// Set from an argument only by the constructor that also takes isAdms; other
                /// constructors leave it null.
                /// </summary>
                public string SerialNumberZK
                {
                        get { return _serialNumberZK; }
                        set { _serialNumberZK = value; }
                }

                /// <summary>
                /// Every constructor starts it at false; after that only this setter changes it,
                /// and no locking guards it.
                /// </summary>
                public bool IsInUse
                {
                    get { return _isInUse; }
                    set { _isInUse = value; }
                }

                /// <summary>
                /// Keeps 0 unless the constructor taking anvizMode is used; no property exposes it,
                /// so only derived classes read it.
                /// </summary>
                protected int _anvizMode = 0;
                protected int _supremaMode = 0;
                /// <summary>
                /// The values given here, for this field through _numberToAddTwoCards and for
                /// _deleteMovimentsAfterImport below, are replaced by every constructor. A
                /// different default has to be passed as a constructor argument instead of being
                /// changed here.
                /// </summary>
                protected bool _timeDevice = false;
                protected bool _accessDevice = true;
                protected bool _isIntegrated = true;
                protected bool _needCardConversion = true;
                protected bool _needSentTwoCards = true;
                protected int _numberToAddTwoCards = 0;
                /// <summary>
                /// Stays false except under the constructor that takes isAdms.
                /// </summary>
                protected bool _isAdms = false;

                //apagar os movimentos do inbio apos receber
                protected bool _deleteMovimentsAfterImport = false;
                /// <summary>
                /// Initial -1 is kept by all constructors except the one with an inbioEventTrigger
                /// parameter.
                /// </summary>
                protected int _inbioEventTrigger = -1;
                #region Constructors

                /// <summary>
                /// Static, so this flag and the three below are shared by every instance of every
                /// derived class in the process. Whichever instance sets one changes what all the
                /// others see.
                /// </summary>
                protected static bool _supremaInitSDK = false;
                protected static bool _supremaInitSDKv2 = false;
                /// <summary>
                /// Starts as IntPtr.Zero; being static, one context value is shared across all
                /// instances rather than held per device.
                /// </summary>
                protected static IntPtr _sdkContext = IntPtr.Zero;
                protected static bool _virdiStarted = false;

                /// <summary>
                /// The only constructor that stores a code taken from the caller. Port, enable,
                /// machine number and the serial fields stay at their defaults.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                string ip, string code, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._ip = ip;
                        this._lastErrorString = "";
                        this._code = code;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Login-based variant: it stores port, enable and the login and password strings,
                /// but never assigns _code, so it stays null.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                string ip, int port, bool enable,
                                                string communicationLogin, string communicationPassword, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._ip = ip;
                        this._port = port;
                        this._enable = enable;
                        this._communicationLogin = communicationLogin;
                        this._communicationPassword = communicationPassword;
                        this._lastErrorString = "";

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Stores the real-time interval in _supremaRealTimeInterval and sets _code to
                /// empty; it has no serial number or server object.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                string ip, int port, int realTimeInterval, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._ip = ip;
                        this._port = port;
                        this._supremaRealTimeInterval = realTimeInterval;
                        this._lastErrorString = "";
                        this._code = string.Empty;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// No ip or port, so Ip is null and Port is 0 for objects built this way.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._lastErrorString = "";
                        this._code = string.Empty;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Takes the shared SupremaServer object plus serial number and mode. The
                /// supremaMode argument replaces the field's initial 0.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                uint serialNumber, string ip, int port, int intervalRealTime, int supremaMode, SupremaServer.SupremaServer supremaServer, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._ip = ip;
                        this._port = port;
                        this._supremaRealTimeInterval = intervalRealTime;
                        this._lastErrorString = "";
                        this._serialNumber = serialNumber;
                        this._code = string.Empty;
                        this._supremaMode = supremaMode;
                        this._supremaServer = supremaServer;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Has no idDevice parameter, so IdDevice is null until a caller sets it through
                /// the property.
                /// </summary>
                public DeviceConnection(string name, string location, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._name = name;
                        this._location = location;
                        this._lastErrorString = "";
                        this._code = string.Empty;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Inserts isAdms and serialNumberZK between accessDevice and
                /// deleteMovimentsAfterImport, unlike the flag order the other constructors share,
                /// so positional arguments must follow this list exactly.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                int password, string ip, int port, bool enable, int machineNumber, bool timeDevice, bool accessDevice, bool isAdms, string serialNumberZK, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._password = password;
                        this._ip = ip;
                        this._port = port;
                        this._enable = enable;
                        this._machineNumber = machineNumber;
                        this._lastErrorString = "";
                        this._code = string.Empty;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._isAdms = isAdms;
                        this._serialNumberZK = serialNumberZK;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Puts inbioEventTrigger between deleteMovimentsAfterImport and isIntegrated, and
                /// is the only constructor besides the login one that stores a communication
                /// password.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                int password, string ip, int port, bool enable, int machineNumber, string communicationPassword, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, int inbioEventTrigger, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._password = password;
                        this._ip = ip;
                        this._port = port;
                        this._enable = enable;
                        this._machineNumber = machineNumber;
                        this._lastErrorString = "";
                        this._code = string.Empty;
                        this._communicationPassword = communicationPassword;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;

                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._inbioEventTrigger = inbioEventTrigger;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Holds on to the caller's VirdiServer object in the public _virdiServer field;
                /// otherwise it fills the same network fields as the password-and-machine-number
                /// constructors.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                int password, string ip, int port, bool enable, int machineNumber, VirdiServer.VirdiServer virdiServer, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._password = password;
                        this._ip = ip;
                        this._port = port;
                        this._enable = enable;
                        this._machineNumber = machineNumber;
                        this._lastErrorString = "";
                        this._code = string.Empty;
                        this._virdiServer = virdiServer;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Same as the other password/ip/port constructors, except that the int after
                /// machineNumber goes into _portGPRS. Overload resolution therefore picks it over
                /// the VirdiServer variant by that argument's type.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                int password, string ip, int port, bool enable, int machineNumber, int portGPRS, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._password = password;
                        this._ip = ip;
                        this._port = port;
                        this._enable = enable;
                        this._machineNumber = machineNumber;
                        this._lastErrorString = "";
                        this._portGPRS = portGPRS;
                        this._code = string.Empty;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Serial variant: after location it expects two ints (COM port and rate). A string
                /// in that position selects the password-and-ip constructors instead, so the
                /// argument types decide which fields are filled.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                int comPort, int bountRate, bool enable, int machineNumber, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._comPort = comPort;
                        this._bountRate = bountRate;
                        this._enable = enable;
                        this._machineNumber = machineNumber;
                        this._lastErrorString = "";
                        this._code = string.Empty;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Takes an address string, polling interval, attenuator and buffer mode; there is
                /// no ip or port, so those stay null and 0.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                int comPort, bool enable, string address, int interval, int attenuator, bool bufferMode, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._comPort = comPort;
                        this._deviceAddress = address;
                        this._interval = interval;
                        this._attenuator = attenuator;
                        this._enable = enable;
                        this._bufferMode = bufferMode;
                        this._lastErrorString = "";
                        this._code = string.Empty;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Stores timerBufferInterval raw; a zero or negative value here is replaced by
                /// 1000 only when read through TimerBufferInterval.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                int password, string ip, string serverIP, int comPort, int machineNumber, int timerBufferInterval, int anvizMode, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._password = password;
                        this._ip = ip;
                        this._serverIP = serverIP;
                        this._comPort = comPort;
                        this._timerBufferInterval = timerBufferInterval;
                        this._machineNumber = machineNumber;
                        this._lastErrorString = "";
                        this._code = string.Empty;
                        this._anvizMode = anvizMode;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Keeps the caller's door table by reference rather than copying it, so later
                /// changes the caller makes to that Hashtable are visible here.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                    string ip, int tcpPort, Hashtable doorDevices, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._ip = ip;
                        this._port = tcpPort;
                        this._doorDevices = doorDevices;
                        // The only constructor that allocates the digital-input table; objects
                        // built any other way start with a null DigitalInput.
                        this._digitalInput = new Hashtable();
                        this._code = string.Empty;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }

                /// <summary>
                /// Stores both serial settings and a TCP address and port. It assigns neither
                /// _lastErrorString nor _code, so both start null.
                /// </summary>
                public DeviceConnection(string idDevice, string name, string location,
                                                int comPort, int bountRate, string ip, int tcpPort, bool enable, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated
                    , bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
                {
                        this._idDevice = idDevice;
                        this._name = name;
                        this._location = location;
                        this._comPort = comPort;
                        this._bountRate = bountRate;
                        this._ip = ip;
                        this._port = tcpPort;
                        this._enable = enable;

                        this._timeDevice = timeDevice;
                        this._accessDevice = accessDevice;
                        this._deleteMovimentsAfterImport = deleteMovimentsAfterImport;
                        this._isIntegrated = isIntegrated;
                        this._needCardConversion = needCardConversion;
                        this._needSentTwoCards = needSentTwoCards;
                        this._numberToAddTwoCards = numberToAddTwoCards;
                        this._isInUse = false;
                }
                #endregion Constructors

                #region Methods

                /// <summary>
                /// ConnectEthernet and ConnectCOM are separate entry points; which one makes sense
                /// depends on the transport fields the chosen constructor filled.
                /// </summary>
                public abstract bool ConnectEthernet();

                /// <summary>
                /// Returns a bool so callers can poll the link; how it is tested is up to each
                /// override.
                /// </summary>
                public abstract bool CheckConnection();

                public abstract bool ConnectCOM();

                /// <summary>
                /// Together with the connect methods this defines the lifecycle; Connected is not
                /// updated here, since this member has no body in this class.
                /// </summary>
                public abstract bool Disconnect();

                /// <summary>
                /// The argument selects enable or disable; the Enable property is only a stored
                /// flag and is not tied to this call here.
                /// </summary>
                public abstract bool EnableDevice(bool enable);

                public abstract bool Restart();

                public abstract bool ClearAdministrators();

                /// <summary>
                /// Pairs a byPeriod flag with a start and end date; whether the dates are used when
                /// the flag is false is left to each override.
                /// </summary>
                public abstract bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate);

                public abstract bool ClearAllData();

                /// <summary>
                /// Takes a GMT offset as an int, so fractional-hour offsets cannot be passed
                /// through this signature.
                /// </summary>
                public abstract bool SetDeviceTime(int timeZoneGMT);

                public abstract bool CancelOperation();

                /// <summary>
                /// StartEnroll reports only success, while StartEnrollWithReturn hands back the
                /// captured data as bytes; both take the same user and finger numbers.
                /// </summary>
                public abstract bool StartEnroll(int userId, int fingerID);

                public abstract byte[] StartEnrollWithReturn(int userId, int fingerID);

                /// <summary>
                /// Three overloads differ only by trailing arguments (template bytes, then a
                /// version number); a concrete derived class has to override all three.
                /// </summary>
                public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword);

                public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes);

                public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint);

                /// <summary>
                /// Unlike most members, it takes a machine number as an argument instead of relying
                /// on _machineNumber.
                /// </summary>
                public abstract bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length);

                /// <summary>
                /// Password and card number are strings here, while SetCompleteUserInfo takes an
                /// int password and a uint card number, so callers convert between the two forms.
                /// </summary>
                public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, string startTime, string endTime);

                public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime);

                /// <summary>
                /// The two overloads differ only by the scheduleGroup int before faceTemplates, so
                /// argument order matters when both ints are passed.
                /// </summary>
                public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int cardCustomID, byte[] faceTemplates);

                public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int cardCustomID, int scheduleGroup, byte[] faceTemplates);

                public abstract bool StartIdentifyMode();

                /// <summary>
                /// Results come back as a DataTable, whose column layout is set by each override.
                /// </summary>
                public abstract DataTable GetUserInfo(int dwEnrollNumber);

                public abstract DataTable GetAllUserInfo();

                public abstract DataTable GetAllUserInfo(bool getFingerPrints, bool getFaces, bool getPalm);

                /// <summary>
                /// Takes a door count or selector alongside the fingerprint flag; its meaning is
                /// defined by the overriding class.
                /// </summary>
                public abstract DataTable GetAllUserInfoInbioDoors(bool getFingerPrints, int doorsInBio);

                /// <summary>
                /// GetDeviceInfo and GetDeviceStatus share a shape: an int selector in, an int
                /// value out.
                /// </summary>
                public abstract int GetDeviceInfo(int dwInfo);

                public abstract string FirmwareVersion();

                public abstract string ProductCode();

                public abstract bool Beep(int delayMS);

                public abstract bool PlaySound(int index);

                public abstract bool ClearLCD();

                public abstract bool WriteToLCD(int row, int col, string text);

                public abstract int GetDeviceStatus(int dwInfo);

                /// <summary>
                /// Uses the same byPeriod-plus-range pattern as ClearLog, returning the records as
                /// a DataTable.
                /// </summary>
                public abstract DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate);

                public abstract bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber);

                public abstract DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber);

                /// <summary>
                /// The only abstract member with no return value, so a failure cannot be reported
                /// through its result.
                /// </summary>
                public abstract void SetCardNumber(int index, uint cardNumber);

                public abstract bool RefreshData();

                /// <summary>
                /// Returns success as a bool; the message for its failure is
                /// Error_ReleasingMovimentsOnBuffer.
                /// </summary>
                public abstract bool ReleaseMovimentsOnBuffer();

                /// <summary>
                /// StartRealTimeReads and StopRealTimeReads form a pair; overrides are expected to
                /// keep their effects symmetric.
                /// </summary>
                public abstract bool StartRealTimeReads();

                public abstract bool StopRealTimeReads();

                /// <summary>
                /// Removes an entry by string key and reports through its result whether that
                /// worked.
                /// </summary>
                public abstract bool RemoveIDFromHashTable(string key);

                /// <summary>
                /// Two overloads: this one uses the object's own device, and the other names a
                /// device by id and adds a manualClosing flag.
                /// </summary>
                public abstract bool UnlockDoor(int delay, int doorNumber);

                /// <summary>
                /// Takes three start/stop pairs in a fixed order, so up to three time windows are
                /// passed per call.
                /// </summary>
                public abstract bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3);

                /// <summary>
                /// Time zone ids travel in an untyped ArrayList, so element types are only checked
                /// by the override.
                /// </summary>
                public abstract bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds);

                public abstract bool EnableUser(int enrollNumber, bool enable);

                public abstract bool SetUserGroup(int enrollNumber, string idGroup, int userGroup);

                public abstract bool SetGroupTZ(int groupId, ArrayList timeZoneIds);

                /// <summary>
                /// The week schedule comes as an untyped Hashtable whose keys and values are
                /// defined by the implementing class.
                /// </summary>
                public abstract bool SetTZInfo(int timeZoneNumber, System.Collections.Hashtable weekTimeZone);

                public abstract DataTable GetNewRecords();

                /// <summary>
                /// Overload of Restart() that names a device by id, for overrides that control more
                /// than one device.
                /// </summary>
                public abstract bool Restart(string idDevice);

                public abstract bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing);

                public abstract bool InitSDK();

                public abstract bool SwitchRelay(string idDevice, int doorNumber, bool activate);

                /// <summary>
                /// ReadCard reports only success, while ReadCardWithReturn gives the card value
                /// back as a string.
                /// </summary>
                public abstract bool ReadCard();

                public abstract string ReadCardWithReturn();

                public abstract string ReadFingerPrint();

                public abstract DataTable ReadFingerPrintZKUSBv10();

                /// <summary>
                /// Produces the time of day as HHmmss with no separators, for device calls that
                /// expect time as a compact string; the date part is dropped.
                /// </summary>
                protected string ConvertTimeToString(DateTime time)
                {
                        // The format {0:00} pads each part to two digits, so 9:05:03 becomes 09,
                        // 05 and 03; Hour runs 0 to 23, so the result is in 24-hour form.
                        string hora = String.Format("{0:00}", time.Hour);
                        string minuto = String.Format("{0:00}", time.Minute);
                        string segundo = String.Format("{0:00}", time.Second);

                        // Example: 14:30:00 gives 143000, and midnight gives 000000. The result is
                        // always six characters.
                        StringBuilder strBuilder = new StringBuilder();
                        strBuilder.Append(hora).Append(minuto).Append(segundo);

                        return strBuilder.ToString();
                }

                /// <summary>
                /// Joins list items into one colon-separated string by calling ToString on each
                /// item.
                /// </summary>
                protected string GetZKListFormatedString(ArrayList list)
                {
                        StringBuilder strBuilder = new StringBuilder();
                        // Example: items 1, 5, 12 give "1:5:12"; a single item gives "1" with no
                        // colon, and an empty list gives an empty string.
                        for (int i = 0; i < list.Count; i++)
                        {
                                // A null element makes ToString throw a NullReferenceException,
                                // and a null list fails on Count before the loop starts.
                                strBuilder.Append(list[i].ToString());
                                // Skips the separator after the last item, so the string never
                                // ends with a colon.
                                if (i != list.Count - 1)
                                        strBuilder.Append(":");
                        }
                        return strBuilder.ToString();
                }

                /// <summary>
                /// Takes thirty plain ints: three per weekday from Sunday to Saturday, then three
                /// for each of three holiday sets. Because all are int, swapping two positions
                /// compiles without error, so callers must keep this exact order.
                /// </summary>
                public abstract bool SetTimeZone(string idTimeZone,
                                                   int Sun1, int Sun2, int Sun3,
                                                            int Mon1, int Mon2, int Mon3,
                                                            int Tue1, int Tue2, int Tue3,
                                                            int Wed1, int Wed2, int Wed3,
                                                            int Thu1, int Thu2, int Thu3,
                                                            int Fri1, int Fri2, int Fri3,
                                                            int Sat1, int Sat2, int Sat3,
                                                            int Hol1Time1, int Hol1Time2, int Hol1Time3,
                                                            int Hol2Time1, int Hol2Time2, int Hol2Time3,
                                                            int Hol3Time1, int Hol3Time2, int Hol3Time3);

        /// <summary>
        /// Links an employee id, a time zone id and a door number in one call.
        /// </summary>
        public abstract bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId);

                /// <summary>
                /// Twenty-four arguments in six groups of four, each group ordered door 1 to door
                /// 4: name, lock duration, punch time, sensor, status delay and lock flag.
                /// </summary>
                public abstract bool SetInBioConfigurations(string door1Name, string door2Name, string door3Name, string door4Name,
                                                   int door1LockDuration, int door2LockDuration, int door3LockDuration, int door4LockDuration,
                                                   int door1PunchTime, int door2PunchTime, int door3PunchTime, int door4PunchTime,
                                                   string door1Sensor, string door2Sensor, string door3Sensor, string door4Sensor,
                                                   int door1StatusDelay, int door2StatusDelay, int door3StatusDelay, int door4StatusDelay,
                                                   bool door1Lock, bool door2Lock, bool door3Lock, bool door4Lock);

                /// <summary>
                /// Logs at Error level through AccessUtils together with the exception, so the
                /// stack trace goes into the log entry.
                /// </summary>
                protected void LogMessage(string message, Exception ex)
                {
                        AccessUtils.AccessUtils.Log.Error(message, ex);
                }

                /// <summary>
                /// The overload without an exception logs at Debug level, not Error, so these
                /// messages only appear when the logger is set to show debug output.
                /// </summary>
                protected void LogMessage(string message)
                {
                        AccessUtils.AccessUtils.Log.Debug(message);
                }

                public abstract string getDoorName();

                /// <summary>
                /// setInbioParameters, setInbioEvents and deleteInbioEvents each take a single
                /// string value whose format the override defines.
                /// </summary>
                public abstract bool setInbioParameters(string value);

        public abstract bool setInbioEvents(string value);

        public abstract bool deleteInbioEvents(string value);

                /// <summary>
                /// The work-code members return strings rather than bools, so success or failure is
                /// reported in the returned text.
                /// </summary>
                public abstract string getWorkCode(string workCodeId);

                public abstract string setWorkCode(string workCodeId, string workCodeName);

                public abstract string deleteWorkCode(string workCodeId);

                /// <summary>
                /// ReadTag returns the tag as a string, and WriteTag takes the same string form
                /// back.
                /// </summary>
                public abstract string ReadTag();

                public abstract bool WriteTag(string tagNumber);

                public abstract string ReadSystemInfo();

                public abstract string ReadConfig();

                /// <summary>
                /// Network settings are passed as strings, the port included, so any parsing or
                /// validation happens in the override.
                /// </summary>
                public abstract bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port);

                /// <summary>
                /// Takes an index, a door and five group strings; deleteInbioMultiCard removes an
                /// entry by index and group.
                /// </summary>
                public abstract bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5);

                public abstract bool deleteInbioMultiCard(string index, string group);

                /// <summary>
                /// Like SetFace, it takes its machine number as an argument.
                /// </summary>
                public abstract bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template);

                /// <summary>
                /// Returns success as a bool and hands the result text back through an out string,
                /// which the override must assign before returning.
                /// </summary>
                public abstract bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult);


                /// <summary>
                /// Forwards to OnVerifyUser subscribers with the sender the caller supplies; with
                /// no subscriber attached it returns without doing anything.
                /// </summary>
                protected void UserVerify(object sender, DeviceConnVerifyEventArgs events)
                {
                        if (OnVerifyUser != null)
                        {
                                OnVerifyUser(sender, events);
                        }
                }

                /// <summary>
                /// Uses the same DeviceConnVerifyEventArgs as UserVerify but raises a separate
                /// event, so OnVerifyUser subscribers do not receive these.
                /// </summary>
                protected void UserVerifyAnviz(object sender, DeviceConnVerifyEventArgs events)
                {
                        if (OnVerifyUserAnviz != null)
                        {
                                OnVerifyUserAnviz(sender, events);
                        }
                }

                /// <summary>
                /// Counterpart of UserVerify for failed verifications, with its own argument type.
                /// </summary>
                protected void UserNotVerify(object sender, DeviceConnNotVerifyEventArgs events)
                {
                        if (OnNotVerifyUser != null)
                        {
                                OnNotVerifyUser(sender, events);
                        }
                }

                /// <summary>
                /// Raised by derived classes to report connection errors; it does not set
                /// _lastError or _lastErrorString.
                /// </summary>
                protected void ErrorConnectingDevice(object sender, DeviceConnErrorEventArgs events)
                {
                        if (OnErrorConnectingDevice != null)
                        {
                                OnErrorConnectingDevice(sender, events);
                        }
                }

                /// <summary>
                /// EnrollFingerDevice and EnrollFingerUSB reach different events with different
                /// argument types, so a subscriber listening to one misses the other.
                /// </summary>
                protected void EnrollFingerDevice(object sender, EnrollFingerEventArgs events)
                {
                        if (OnEnrollFingerDevice != null)
                        {
                                OnEnrollFingerDevice(sender, events);
                        }
                }

                protected void EnrollFingerUSB(object sender, EnrollFingerUSBEventArgs events)
                {
                        if (OnEnrollFingerUSB != null)
                        {
                                OnEnrollFingerUSB(sender, events);
                        }
                }

                /// <summary>
                /// Passes the caller's sender through unchanged, so subscribers see whatever object
                /// the derived class names.
                /// </summary>
                protected void FingerOnDevice(object sender, FingerEventArgs events)
                {
                        if (OnFingerDevice != null)
                        {
                                OnFingerDevice(sender, events);
                        }
                }

                /// <summary>
                /// Card verifications use this event, separate from fingerprint verification
                /// through OnVerifyUser.
                /// </summary>
                protected void RFIDCardVerify(object sender, RFIDCardVerifyEventArgs events)
                {
                        if (OnVerifyRFIDCard != null)
                        {
                                OnVerifyRFIDCard(sender, events);
                        }
                }

                /// <summary>
                /// Checks for subscribers before invoking, so a derived class may call it even when
                /// nothing listens.
                /// </summary>
                protected void ReceiveFingerImage(object sender, ReceiveFingerImageEventArgs events)
                {
                        if (onReceiveFingerImage != null)
                        { onReceiveFingerImage(sender, events); }
                }

                /// <summary>
                /// This raiser and the four after it serve the active-tag events: single tags,
                /// cumulative and real-time lists, and new and updated cumulative members, each
                /// with its own argument type.
                /// </summary>
                protected void ActiveTagReceived(object sender, ActiveTagReceivedEventArgs events)
                {
                        if (onReceiveNewActiveTag != null)
                        { onReceiveNewActiveTag(sender, events); }
                }

                protected void ActiveTagCumulativeListReceived(object sender, ActiveTagCumulativeListReceivedEventArgs events)
                {
                        if (onReceiveNewCumulativeListActiveTag != null)
                        { onReceiveNewCumulativeListActiveTag(sender, events); }
                }

                protected void ActiveTagRealTimeListReceived(object sender, ActiveTagRealTimeListReceivedEventArgs events)
                {
                        if (onReceiveNewRealTimeListActiveTag != null)
                        { onReceiveNewRealTimeListActiveTag(sender, events); }
                }

                protected void ActiveCumulativeListNewRecieved(object sender, ActiveCumulativeListNewRecievedEventArgs events)
                {
                        if (onReceiveNewMembersCumulativeListActiveTag != null)
                        { onReceiveNewMembersCumulativeListActiveTag(sender, events); }
                }
                protected void ActiveCumulativeListUpdateRecieved(object sender, ActiveCumulativeListUpdateRecievedEventArgs events)
                {
                        if (onReceiveUpdatesMembersCumulativeListActiveTag != null)
                        { onReceiveUpdatesMembersCumulativeListActiveTag(sender, events); }
                }

                /// <summary>
                /// Cartao verificado no Kimaldi
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="events"></param>
                protected void CardVerifyKimaldi(object sender, CardVerifyKimaldiEventArgs events)
                {
                        // Kept apart from RFIDCardVerify, so subscribers to OnVerifyRFIDCard do
                        // not receive these cards.
                        if (OnVerifyCardKimaldi != null)
                        {
                                OnVerifyCardKimaldi(sender, events);
                        }
                }

                /// <summary>
                /// TagUHF and UHFSchedule take argument objects named without the EventArgs suffix,
                /// but they follow the same check-then-invoke pattern.
                /// </summary>
                protected void TagUHF(object sender, TagUHFReceived events)
                {
                        if (OnTagUHFReceived != null)
                        {
                                OnTagUHFReceived(sender, events);
                        }
                }

                protected void UHFSchedule(object sender, UHFReaderSchedule events)
                {
                        if (OnUHFReaderSchedule != null)
                        {
                                OnUHFReaderSchedule(sender, events);
                        }
                }

                /// <summary>
                /// LprPlate and CountPeople forward their argument objects unchanged to their
                /// matching events.
                /// </summary>
                protected void LprPlate(object sender, LprPlateReceived events)
                {
                        if (OnLprPlateReceived != null)
                        {
                                OnLprPlateReceived(sender, events);
                        }
                }

                protected void CountPeople(object sender, CountPeopleReceived events)
                {
                        if (OnCountPeopleReceived != null)
                        {
                                OnCountPeopleReceived(sender, events);
                        }
                }

                /// <summary>
                /// Forwards to OnInbioEventTrigger; it does not read the InbioEventTrigger
                /// property, so any filtering by that value happens before the call.
                /// </summary>
                protected void InbioEventTriggerReceived(object sender, InbioEventTriggerEventArgs events)
                {
                        if (OnInbioEventTrigger != null)
                        {
                                OnInbioEventTrigger(sender, events);
                        }
                }

                /// <summary>
                /// Separate from CardVerifyKimaldi, so subscribers to card verification do not
                /// receive button clicks.
                /// </summary>
                protected void CardVerifyKimaldiButtonClicked(object sender, CardVerifyKimaldiButtonClickEventArgs events)
                {
                        if (OnKimaldiButtonClick != null)
                        {
                                OnKimaldiButtonClick(sender, events);
                        }
                }

                /// <summary>
                /// Unlike most raisers it takes no sender and passes this, so subscribers always
                /// receive the connection object itself.
                /// </summary>
                protected void KimaldiOnKey(KimaldiOnKeyEventArgs events)
                {
                        if (OnKimaldiKey != null)
                        {
                                OnKimaldiKey(this, events);
                        }
                }

                /// <summary>
                /// Also passes this as the sender, matching KimaldiOnKey.
                /// </summary>
                protected void KimaldiOnDigitalInput(KimaldiOnDigitalInputEventArgs events)
                {
                        if (OnKimaldiDigitalInput != null)
                        {
                                OnKimaldiDigitalInput(this, events);
                        }
                }

                /// <summary>
                /// Passes a device id string instead of an argument object. It does not set
                /// _connected, so derived classes update Connected separately.
                /// </summary>
                protected void ConnectedDevice(object sender, string deviceID)
                {
                        if (OnConnect != null)
                        {
                                OnConnect(sender, deviceID);
                        }
                }

                /// <summary>
                /// Mirror of ConnectedDevice; it does not clear _connected.
                /// </summary>
                protected void DisconnectedDevice(object sender, string deviceID)
                {
                        if (OnDisconnect != null)
                        {
                                OnDisconnect(sender, deviceID);
                        }
                }

                /// <summary>
                /// Mudança de estado da porta
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="events"></param>
                protected void ChangeDoorStatus(object sender, DoorStatusEventArgs events)
                {
                        // Forwards door state changes from the derived class; whether a change
                        // actually happened is left to the caller.
                        if (OnDoorStatusChanged != null)
                        {
                                OnDoorStatusChanged(sender, events);
                        }
                }

                #endregion Methods

                /// <summary>
                /// Immutable pair of bytes set once in the constructor, each in the range 0 to 255;
                /// it has only getters, so a value cannot be changed after creation.
                /// </summary>
                public class KSPAdress
                {
                        private byte _appId;
                        private byte _nodeId;

                        public byte AppId
                        {
                                get { return _appId; }
                        }

                        public byte NodeId
                        {
                                get { return _nodeId; }
                        }

                        /// <summary>
                        /// Stores both bytes as given, with no check; any byte value, 0 included,
                        /// is accepted.
                        /// </summary>
                        public KSPAdress(byte appId, byte nodeId)
                        {
                                this._appId = appId;
                                this._nodeId = nodeId;
                        }

                }
        }
}
