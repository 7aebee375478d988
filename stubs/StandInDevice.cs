// Stand-in for a terminal: a DeviceConnection with no device behind it. It connects and
// disconnects, raising OnConnect and OnDisconnect; every other member answers as not supported.
using System;
using System.Collections;
using System.Data;

namespace DeviceConnections
{
    public class StandInDevice : DeviceConnection
    {
        public StandInDevice(string idDevice, string name, string location,
            string ip, int port, bool enable,
            string communicationLogin, string communicationPassword, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated,
            bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
            : base(idDevice, name, location, ip, port, enable, communicationLogin, communicationPassword, timeDevice, accessDevice, deleteMovimentsAfterImport, isIntegrated,
                   needCardConversion, needSentTwoCards, numberToAddTwoCards)
        { }

        public override bool ConnectEthernet()
        {
            _connected = true;
            ConnectedDevice(this, _idDevice);
            return true;
        }

        public override bool Disconnect()
        {
            _connected = false;
            DisconnectedDevice(this, _idDevice);
            return true;
        }

        public override bool CheckConnection()
        {
            return _connected;
        }

        private bool NotSupported()
        {
            _lastError = LastError.Error_Method_Not_Suported;
            _lastErrorString = GetStringFromLastError();
            LogMessage(_lastErrorString);
            return false;
        }

        public override bool ConnectCOM() { return NotSupported(); }

        public override bool EnableDevice(bool enable) { return NotSupported(); }

        public override bool Restart() { return NotSupported(); }

        public override bool ClearAdministrators() { return NotSupported(); }

        public override bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate) { return NotSupported(); }

        public override bool ClearAllData() { return NotSupported(); }

        public override bool SetDeviceTime(int timeZoneGMT) { return NotSupported(); }

        public override bool CancelOperation() { return NotSupported(); }

        public override bool StartEnroll(int userId, int fingerID) { return NotSupported(); }

        public override byte[] StartEnrollWithReturn(int userId, int fingerID) { NotSupported(); return null; }

        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword) { return NotSupported(); }

        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes)
        {
            return NotSupported();
        }

        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes,
            int versionFingerPrint)
        {
            return NotSupported();
        }

        public override bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length) { return NotSupported(); }

        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber,
            string startTime, string endTime)
        {
            return NotSupported();
        }

        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber,
            bool hasAccess, string group, string startTime, string endTime)
        {
            return NotSupported();
        }

        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber,
            int numberOfFingers, byte[] templates, int cardCustomID, byte[] faceTemplates)
        {
            return NotSupported();
        }

        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber,
            int numberOfFingers, byte[] templates, int cardCustomID, int scheduleGroup, byte[] faceTemplates)
        {
            return NotSupported();
        }

        public override bool StartIdentifyMode() { return NotSupported(); }

        public override DataTable GetUserInfo(int dwEnrollNumber) { NotSupported(); return null; }

        public override DataTable GetAllUserInfo() { NotSupported(); return null; }

        public override DataTable GetAllUserInfo(bool getFingerPrints, bool getFaces, bool getPalm) { NotSupported(); return null; }

        public override DataTable GetAllUserInfoInbioDoors(bool getFingerPrints, int doorsInBio) { NotSupported(); return null; }

        public override int GetDeviceInfo(int dwInfo) { NotSupported(); return 0; }

        public override string FirmwareVersion() { NotSupported(); return null; }

        public override string ProductCode() { NotSupported(); return null; }

        public override bool Beep(int delayMS) { return NotSupported(); }

        public override bool PlaySound(int index) { return NotSupported(); }

        public override bool ClearLCD() { return NotSupported(); }

        public override bool WriteToLCD(int row, int col, string text) { return NotSupported(); }

        public override int GetDeviceStatus(int dwInfo) { NotSupported(); return 0; }

        public override DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate) { NotSupported(); return null; }

        public override bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber) { return NotSupported(); }

        public override DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber) { NotSupported(); return null; }

        public override void SetCardNumber(int index, uint cardNumber) { NotSupported(); }

        public override bool RefreshData() { return NotSupported(); }

        public override bool ReleaseMovimentsOnBuffer() { return NotSupported(); }

        public override bool StartRealTimeReads() { return NotSupported(); }

        public override bool StopRealTimeReads() { return NotSupported(); }

        public override bool RemoveIDFromHashTable(string key) { return NotSupported(); }

        public override bool UnlockDoor(int delay, int doorNumber) { return NotSupported(); }

        public override bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3)
        {
            return NotSupported();
        }

        public override bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds) { return NotSupported(); }

        public override bool EnableUser(int enrollNumber, bool enable) { return NotSupported(); }

        public override bool SetUserGroup(int enrollNumber, string idGroup, int userGroup) { return NotSupported(); }

        public override bool SetGroupTZ(int groupId, ArrayList timeZoneIds) { return NotSupported(); }

        public override bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone) { return NotSupported(); }

        public override DataTable GetNewRecords() { NotSupported(); return null; }

        public override bool Restart(string idDevice) { return NotSupported(); }

        public override bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing) { return NotSupported(); }

        public override bool InitSDK() { return NotSupported(); }

        public override bool SwitchRelay(string idDevice, int doorNumber, bool activate) { return NotSupported(); }

        public override bool ReadCard() { return NotSupported(); }

        public override string ReadCardWithReturn() { NotSupported(); return null; }

        public override string ReadFingerPrint() { NotSupported(); return null; }

        public override DataTable ReadFingerPrintZKUSBv10() { NotSupported(); return null; }

        public override bool SetTimeZone(string idTimeZone,
            int Sun1, int Sun2, int Sun3,
            int Mon1, int Mon2, int Mon3,
            int Tue1, int Tue2, int Tue3,
            int Wed1, int Wed2, int Wed3,
            int Thu1, int Thu2, int Thu3,
            int Fri1, int Fri2, int Fri3,
            int Sat1, int Sat2, int Sat3,
            int Hol1Time1, int Hol1Time2, int Hol1Time3,
            int Hol2Time1, int Hol2Time2, int Hol2Time3,
            int Hol3Time1, int Hol3Time2, int Hol3Time3)
        {
            return NotSupported();
        }

        public override bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId) { return NotSupported(); }

        public override bool SetInBioConfigurations(string door1Name, string door2Name, string door3Name, string door4Name, int door1LockDuration, int door2LockDuration,
            int door3LockDuration, int door4LockDuration, int door1PunchTime, int door2PunchTime, int door3PunchTime, int door4PunchTime,
            string door1Sensor, string door2Sensor, string door3Sensor, string door4Sensor, int door1StatusDelay, int door2StatusDelay,
            int door3StatusDelay, int door4StatusDelay, bool door1Lock, bool door2Lock, bool door3Lock, bool door4Lock)
        {
            return NotSupported();
        }

        public override string getDoorName() { NotSupported(); return null; }

        public override bool setInbioParameters(string value) { return NotSupported(); }

        public override bool setInbioEvents(string value) { return NotSupported(); }

        public override bool deleteInbioEvents(string value) { return NotSupported(); }

        public override string getWorkCode(string workCodeId) { NotSupported(); return null; }

        public override string setWorkCode(string workCodeId, string workCodeName) { NotSupported(); return null; }

        public override string deleteWorkCode(string workCodeId) { NotSupported(); return null; }

        public override string ReadTag() { NotSupported(); return null; }

        public override bool WriteTag(string tagNumber) { return NotSupported(); }

        public override string ReadSystemInfo() { NotSupported(); return null; }

        public override string ReadConfig() { NotSupported(); return null; }

        public override bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask,
            string serverIP, string port)
        {
            return NotSupported();
        }

        public override bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5) { return NotSupported(); }

        public override bool deleteInbioMultiCard(string index, string group) { return NotSupported(); }

        public override bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template) { return NotSupported(); }

        public override bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult) { strResult = null; return NotSupported(); }
    }
}
