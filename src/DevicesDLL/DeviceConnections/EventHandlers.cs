/*
 * Declares the delegate types that device connection classes use for their events. Most pass the
 * sender plus an argument object tied to one kind of device activity, such as user verification,
 * finger enrollment, card reads, tag lists, door status, plate reads or people counts. The last
 * two carry only a device ID string, for connecting and disconnecting.
 */
namespace DeviceConnections
{
    public delegate void UserVerifyEventHandler(object sender, DeviceConnVerifyEventArgs events);
    /// <summary>
    /// Has the same signature as UserVerifyEventHandler but is a separate delegate type. A value of
    /// one type cannot be assigned to the other without wrapping it in a new delegate.
    /// </summary>
    public delegate void UserVerifyAnvizEventHandler(object sender, DeviceConnVerifyEventArgs events);
    public delegate void UserNotVerifyEventHandler(object sender, DeviceConnNotVerifyEventArgs events);
    public delegate void ConnectDeviceEventHandler(object sender, DeviceConnErrorEventArgs events);
    public delegate void EnrollFingerEventHandler(object sender, EnrollFingerEventArgs events);
    public delegate void EnrollFingerEventUSBHandler(object sender, EnrollFingerUSBEventArgs events);
    public delegate void FingerEventHandler(object sender, FingerEventArgs events);
    public delegate void RFIDCardVerifyEventHandler(object sender, RFIDCardVerifyEventArgs events);
    public delegate void ReceiveFingerImageEventHandler(object sender, ReceiveFingerImageEventArgs events);
    public delegate void ActiveTagReceivedEventHandler(object sender, ActiveTagReceivedEventArgs events);
    public delegate void ActiveTagCumulativeListReceivedEventHandler(object sender, ActiveTagCumulativeListReceivedEventArgs events);
    public delegate void ActiveTagRealTimeListReceivedEventHandler(object sender, ActiveTagRealTimeListReceivedEventArgs events);
    public delegate void ActiveCumulativeListNewRecievedEventHandler(object sender, ActiveCumulativeListNewRecievedEventArgs events);
    public delegate void ActiveCumulativeListUpdateRecievedEventHandler(object sender, ActiveCumulativeListUpdateRecievedEventArgs events);
    public delegate void CardVerifyKimaldiEventHandler(object sender, CardVerifyKimaldiEventArgs events);
    public delegate void CardVerifyKimaldiButtonClickEventHandler(object sender, CardVerifyKimaldiButtonClickEventArgs events);
    public delegate void KimaldiOnKeyEventHandler(object sender, KimaldiOnKeyEventArgs events);
    public delegate void KimaldiOnDigitalInputEventHandler(object sender, KimaldiOnDigitalInputEventArgs events);
    public delegate void DoorStatusHandler(object sender, DoorStatusEventArgs events);
    public delegate void TagUHFReceivedHandler(object sender, TagUHFReceived events);
    public delegate void UHFReaderScheduleHandler(object sender, UHFReaderSchedule events);
    public delegate void LprPlateReceivedHandler(object sender, LprPlateReceived events);
    public delegate void CountPeopleReceivedHandler(object sender, CountPeopleReceived events);
    public delegate void InbioEventTriggerHandler(object sender, InbioEventTriggerEventArgs events);

    /// <summary>
    /// These two take a plain string device ID instead of an argument object. A lambda of the form
    /// (sender, deviceID), like the handlers in the example program, fits this shape.
    /// </summary>
    public delegate void ConnectDevice(object sender, string deviceID);
    public delegate void DisconnectDevice(object sender, string deviceID);
}
