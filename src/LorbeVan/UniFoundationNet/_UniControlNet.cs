using System;
using System.Runtime.InteropServices;

namespace LorbeVan.UniFoundationNet
{
	/// <summary>
	/// Used to select the input modes in the enUniCsr.Trigger register and some functions.
	/// </summary>
	public enum enInputMode
	{
		/// <summary>
		/// Off is 0, the default value of this enum, so an uninitialised field reads as Off.
		/// </summary>
		Off = 0x00000000,
		/// <summary>
		/// Trigger mode. The <i>presence of the external electric signal</i> is the trigger condition.
		/// </summary>
		Trigger = 0x00000002
	}
	
	/// <summary>
	/// Used to select the output modes in the enUniCsr.Trigger register and some functions.
	/// </summary>
	public enum enOutputMode
	{
		/// <summary>
		/// Output mode values are not contiguous or in declaration order. Compare by member, not by
		/// position or range.
		/// </summary>
		Busy						 = 0x7,
		WaitingForTrigger = 0xA,
		/// <summary>
		/// Off is 0, the default value of this enum, so an uninitialised field reads as Off.
		/// </summary>
		Off = 0x0000000,
		/// <summary>
		/// Outputs pulse-width modulated electric signals.
		/// The ranges supported by each output signal vary according to the type of camera used.
		/// For details, see the camera specifications.
		/// </summary>
		PWM = 0x9,
		FollowInput = 0x8,
		/// <summary>
		/// Outputs electric signals while a frame is valid.
		/// </summary>
		FrameValid = 0x6,
		/// <summary>
		/// Outputs the integration enable signal.
		/// </summary>
		IntEna = 0x2,
		/// <summary>
		/// Lies outside the range of every other output mode (0x0 to 0xA).
		/// </summary>
		Unknown = 0xFF,
		/// <summary>
		/// PinState shares no value with any other member. Off is 0.
		/// </summary>
		PinState = 1		
	}
	
	/// <summary>
	/// Baudrate for Serial port.
	/// </summary>
	public enum enSioBaudRate
	{
		/// <summary>
		/// One past the highest rate (Rate230400 = 10). Rates are numbered 0 to 10 in ascending
		/// speed, so a larger value means a faster rate.
		/// </summary>
		Undefined = 11,
		/// <summary>
		/// Transfer rate 230400 bps.
		/// </summary>
		Rate230400 = 10,
		/// <summary>
		/// Transfer rate 115200 bps.
		/// </summary>
		Rate115200 = 9,
		/// <summary>
		/// Transfer rate 57600 bps.
		/// </summary>
		Rate57600 = 8,
		/// <summary>
		/// Transfer rate 38400 bps.
		/// </summary>
		Rate38400 = 7,
		/// <summary>
		/// Transfer rate 19200 bps.
		/// </summary>
		Rate19200 = 6,
		/// <summary>
		/// Transfer rate 9600 bps. 
		/// </summary>
		Rate9600 = 5,
		/// <summary>
		/// Transfer rate 4800 bps.
		/// </summary>
		Rate4800 = 4,
		/// <summary>
		/// Transfer rate 2400 bps.
		/// </summary>
		Rate2400 = 3,
		/// <summary>
		/// Transfer rate 1200 bps.
		/// </summary>
		Rate1200 = 2,
		/// <summary>
		/// Transfer rate 600 bps.
		/// </summary>
		Rate600 = 1,
		/// <summary>
		/// Transfer rate 300 bps.
		/// </summary>
		Rate300 = 0,
	}

	/// <summary>
	/// Character type for Serial port.
	/// </summary>
	public enum enSioCharType
	{
		/// <summary>
		/// Defined values equal the character width in bits (7 or 8). 9 is outside that set.
		/// </summary>
		Undefined = 9,
		/// <summary>
		/// 8 bit character type.
		/// </summary>
		ASCII_8 = 8,
		/// <summary>
		/// 7 bit character type.
		/// </summary>
		ASCII_7 = 7,
	}

	/// <summary>
	/// SioModes for Serial port.
	/// </summary>
	public enum enSioMode
	{
		/// <summary>
		/// One past ReceiveTransmit, outside the 0 to 3 range used by the defined modes.
		/// </summary>
		Undefined = 4,
		/// <summary>
		/// ReceiveTransmit (3) equals Receive (1) and Transmit (2) taken together as bits. Disable
		/// (0) sets neither.
		/// </summary>
		ReceiveTransmit = 3,
		Transmit = 2,
		Disable = 0,
		Receive = 1,
	}

	/// <summary>
	/// Even, odd or none parity.
	/// </summary>
	public enum enSioParity
    {
		/// <summary>
		/// One past Even (2), outside the 0 to 2 range of the defined parities.
		/// </summary>
		Undefined = 3,
		None = 0,
		Even = 2,
		Odd = 1,
	}

	/// <summary>
	/// Stop bits count.
	/// </summary>
	public enum enSioStopBits
	{
		/// <summary>
		/// One past Bits_2. 0, 1 and 2 stand for 1, 1.5 and 2 stop bits.
		/// </summary>
		Undefined = 3,
		/// <summary>
		/// 2 stop bits.
		/// </summary>
		Bits_2 = 2,
		/// <summary>
		///  1.5 stop bits.
		/// </summary>
		Bits_1_5 = 1,
		/// <summary>
		/// 1 stop bit.
		/// </summary>
		Bita_1 = 0,
	}
	#region Obsolete Declarations

	/// <summary>
	/// Describes the possible camera transfer speeds.
	/// </summary>
    /// <remarks>
	/// This enumeration is declared <b> deprecated </b> and will be removed. \n
	/// Use enUniDataBitRate instead.
    /// </remarks>
	[System.Obsolete("Use enUniDataBitRate instead.")]
	public enum enUni1394Speed
	{
		/// <summary>
		/// Automatically select the fastest speed possible.
		/// </summary>
		Auto = -1,
		/// <summary>
		/// Use 100 Mbit/s data transfer speed.
		/// </summary>
		S100 = 0,
		/// <summary>
		/// Use 200 Mbit/s data transfer speed.
		/// </summary>
		S200 = 1,
		/// <summary>
		/// Use 400 Mbit/s data transfer speed.
		/// </summary>
		S400 = 2,
		/// <summary>
		/// Use 800 Mbit/s data transfer speed. 
		/// </summary>
		S800 = 3,
		/// <summary>
		/// Last recognized transfer speed.
		/// </summary>
		Last = 4,
	}

	#endregion Obsolete Declarations

///////////////////////////////////////////////////////////////////////////////////// UniFoundation.h
	#region UniFoundation.h

	/// <summary>
	/// Describes the camera families existing in this API.
	/// </summary>
	public enum enUniCameraFamily
	{
		/// <summary>
		/// Unknown is 0, the default value of this enum. The named families are numbered 1 to 8.
		/// </summary>
		Unknown		= 0,
		Dolphin		= 1,
		Guppy		= 2,
		Marlin		= 3,
		Oscar		= 4,
		Pike		= 5,
		Stingray	= 6,
		Manta		= 7,
		GuppyPRO	= 8,
	}

	/// <summary>
	/// Describes the available camera information options.
	/// </summary>
	public enum enUniCameraInfo : uint
	{
		/// <summary>
		/// The model identifier.
		/// </summary>
		Model					= 0,
		/// <summary>
		/// The vendor identifier.
		/// </summary>
		Vendor					= 1,

		/// <summary>
		/// The camera serial number.
		/// </summary>
		SerialNumber			= 3,
		/// <summary>
		/// The IIDC (Industrial and Instrumentation Digital Camera) version of the camera.
		/// </summary>
		IIDCVersion				= 2,
		/// <summary>
		/// The standard order identifier.
		/// </summary>
		OrderID					= 4,
		/// <summary>
		/// The camera microcontroller revision number.
		/// </summary>
		MCVersion				= 5,
		/// <summary>
		/// The FPGA (Field Programmable Gate Array) version number of the camera.
		/// </summary>
		FPGAVersion				= 6,
		/// <summary>
		/// The customer key.
		/// </summary>
		CustomerKey				= 7,

		/// <summary>
		/// The maximal width.
		/// </summary>
		MaxWidth				= 20,
		/// <summary>
		/// The maximal height.
		/// </summary>
		MaxHeight				= 21,
		/// <summary>
		/// The maximal number of image data bits per pixel value.
		/// </summary>
		MaxDepth				= 22,
		/// <summary>
		/// Color camera = True, gray scale camera = False.
		/// </summary>
		ColorCamera				= 23,
		/// <summary>
		/// The sensors internal color flag.
		/// </summary>
		BayerPattern			= 24,
		/// <summary>
		/// Interlaced type = True or non interlaced = False.
		/// </summary>
		Interlaced				= 25,

		/// <summary>
		/// The numbering is not in declaration order: SerialNumber (3) is declared before
		/// IIDCVersion (2), and HostMACAddress (32) before HostIPAddress (31). Code that relies on
		/// the numeric value must not depend on the order of the members.
		/// </summary>
		SISType					= 26,
		/// <summary>
		/// The underlying interface type.
		/// </summary>
		InterfaceType			= 27,
		/// <summary>
		/// The image endianness.
		/// </summary>
		ImageEndianness			= 28,
		/// <summary>
		/// The image data alignment.
		/// </summary>
		ImageAlignment			= 29,

		/// <summary>
		/// The last internal bus load value.
		/// </summary>
		BusLoad					= 30,
		/// <summary>
		/// The most recently used host MAC address.
		/// </summary>
		HostMACAddress			= 32,
		/// <summary>
		/// The most recently used host IP address.
		/// </summary>
		HostIPAddress			= 31,

		/// <summary>
		/// Controlled externally = True.
		/// </summary>
		ControlledExternally	= 33,
		/// <summary>
		/// Camera is set to ReadOnly = True.
		/// </summary>
		ReadOnly				= 34,

		/// <summary>
		/// The camera IP address.
		/// </summary>
		CameraIPAddress			= 35,

		/// <summary>
		/// The camera MAC address
		/// </summary>
		CameraMACAddress		= 36,

		/// <summary>
		/// Total number of received packets.
		/// </summary>
		ReceivedPackets			= 37,
		/// <summary>
		/// Total number of requested packet resends.
		/// </summary>
		PacketResendRequests	= 38,
		/// <summary>
		/// Total number of received packet resends.
		/// </summary>
		PacketResendReceived	= 39,
		/// <summary>
		/// Retrieves if the device is already opened.
		/// </summary>
		Open					= 40,

		/// <summary>
		/// Retrieves the current Card Id.
		/// </summary>
		CardId					= 41,

		/// <summary>
		/// One past the highest defined tag (CardId = 41). Values 8 to 19 and 42 upward name no
		/// tag.
		/// </summary>
		Last					= 42,
	}

	/// <summary>
	/// Pixel encodings of an image; 0 to 10 in the order of the Format 7 colour coding inquiry,
	/// 132 and up the packed 12-bit encodings.
	/// </summary>
	public enum enUniColorCode
	{
		Mono8	= 0,
		YUV411	= 1,
		YUV422	= 2,
		YUV444	= 3,
		RGB8	= 4,
		Mono16	= 5,
		RGB16	= 6,
		SMono16	= 7,
		SRGB16	= 8,
		Raw8	= 9,
		Raw16	= 10,
		Mono12	= 132,
		RGB12	= 133,
		SMono12	= 134,
		SRGB12	= 135,
		Raw12	= 136,
	}

	/// <summary>
	/// The fixed frame rates of the fixed formats.
	/// </summary>
	public enum enUniFrameRate
	{
		Fps_1_875	= 0,
		Fps_3_75	= 1,
		Fps_7_5		= 2,
		Fps_15		= 3,
		Fps_30		= 4,
		Fps_60		= 5,
		Fps_120		= 6,
		Fps_240		= 7,
	}

	public enum enUniDCamMode
	{
		Mode0 = 0,
		Mode1 = 1,
		Mode2 = 2,
		Mode3 = 3,
		Mode4 = 4,
		Mode5 = 5,
		Mode6 = 6,
		Mode7 = 7,
	}

	/// <summary>
	/// The bus a camera is attached to, in bits 10..13 of the extra info; Last marks a camera
	/// made without that info.
	/// </summary>
	public enum enUniInterfaceType
	{
		FireWire	= 0,
		GigE		= 1,
		Last		= 4,
	}

	/// <summary>
	/// What GrabStop does with frames already in the queue.
	/// </summary>
	public enum enUniStopOption
	{
		DeliverPending	= 0,
		CancelPending	= 1,
	}

	/// <summary>
	/// Stream data rates: the FireWire speeds as in enUni1394Speed, and the GigE rates.
	/// </summary>
	public enum enUniDataBitRate
	{
		Auto		= -1,
		S100		= 0,
		S200		= 1,
		S400		= 2,
		S800		= 3,
		GigE100		= 16,
		GigE1000	= 17,
	}

	/// <summary>
	/// Camera features; 0 to 13 are the features with a control register at Brightness + 4 * n.
	/// </summary>
	public enum enUniFeature
	{
		Brightness		= 0,
		AutoExposure	= 1,
		Sharpness		= 2,
		WhiteBalance	= 3,
		Hue				= 4,
		Saturation		= 5,
		Gamma			= 6,
		Shutter			= 7,
		Gain			= 8,
		Iris			= 9,
		Focus			= 10,
		Temperature		= 11,
		Trigger			= 12,
		TriggerDelay	= 13,
		ListAllCameras	= 769,
		Lut				= 784,
		OpenReadOnly	= 816,
		DetectExternallyControlledCameras = 817,
	}

	public enum enUniFeatureState
	{
		Off		= 0,
		On		= 1,
		OnePush	= 2,
		Auto	= 3,
	}

	/// <summary>
	/// Order of the complementary colour cells (Cyan, Yellow, Green, Magenta) in a 2x2 cell,
	/// first row then second row; None for mono cameras.
	/// </summary>
	public enum enUniBayerPattern
	{
		None	= 0,
		CYGM	= 1,
		GMCY	= 2,
		YCMG	= 3,
		MGYC	= 4,
	}

	public enum enUniWhiteBalanceType
	{
		RGB		= 0,
		CYMG	= 1,
	}

	/// <summary>
	/// How a GigE camera gets its IP address.
	/// </summary>
	public enum enUniIPConfigurationMode
	{
		Persistent	= 1,
		Dhcp		= 2,
		AutoIP		= 4,
	}
	#endregion UniFoundation.h
}

namespace LorbeVan.UniFoundationNet
{
///////////////////////////////////////////////////////////////////////////////////// UniControlInterface.h
#region UniControlInterface.h
	/// <summary>
	/// Describes the numeric values for a number of different UniControl features.
	/// </summary>
	public enum enUniCsr : uint
	{
		/// <summary>
		/// Descibes the register address of the default trigger delay / electric-signal width setting, for the active view format, mode and frame-rate setting.
		/// </summary>
		TriggerDelay			= 0xF0F00834,
		/// <summary>
		/// Descibes the register address of the default gain setting, for the active view format, mode and frame-rate setting.
		/// </summary>
		Gain					= 0xF0F00820,
		/// <summary>
		/// Descibes the register address of the default shutter setting, for the active view format, mode and frame-rate setting.
		/// </summary>
		Shutter					= 0xF0F0081C,
		/// <summary>
		/// Descibes the register address of the gamma control feature. 
		/// </summary>
		Gamma					= 0xF0F00818,
		/// <summary>
		/// Descibes the register address of the saturation control feature.
		/// </summary>
		Saturation				= 0xF0F00814,
		/// <summary>
		/// Describes the register address of the hue control feature. 
		/// </summary>
		Hue						= 0xF0F00810,
		/// <summary>
		/// Describes the register address of the sharpness control feature.  
		/// </summary>
		Sharpness				= 0xF0F00808,
		/// <summary>
		/// Describes the register address of the auto-exposure control feature.   
		/// </summary>
		AutoExposure			= 0xF0F00804,
		/// <summary>
		/// Describes the register address of the brightness control feature.
		/// </summary>
		Brightness				= 0xF0F00800,
		/// <summary>
		/// Describes the register address of the gamma absolute control feature. 
		/// </summary>
		AbsGamma				= 0xF0F01848,
		/// <summary>
		/// Describes the register address of the saturation absolute control feature. 
		/// </summary>
		AbsSaturation			= 0xF0F0183C,
		/// <summary>
		/// Describes the register address of the hue absolute control feature. 
		/// </summary>
		AbsHue					= 0xF0F01830,
		/// <summary>
		/// Describes the register address of the white balance absolute control feature. 
		/// </summary>
		AbsWhiteBalance			= 0xF0F01824,
		/// <summary>
		/// Describes the register address of the sharpness absolute control feature. 
		/// </summary>
		AbsSharpness			= 0xF0F01818,
		/// <summary>
		/// Describes the register address of the auto-exposure absolute control feature. 
		/// </summary>
		AbsAutoExposure			= 0xF0F0180C,
		/// <summary>
		/// Describes the register address of the brightness absolute control feature. 
		/// </summary>
		AbsBrightness			= 0xF0F01800,
				
		/// <summary>
		/// Describes the register address of the capture quality feature. 
		/// </summary>
		CaptureQuality			= 0xF0F008C4,
		/// <summary>
		/// Describes the register address of the capture size feature. 
		/// </summary>
		CaptureSize				= 0xF0F008C0,
		
		/// <summary>
		/// Describes the register address of the internal optical filter extension feature. 
		/// </summary>
		OpticalFilter			= 0xF0F0088C,
		/// <summary>
		/// Describes the register address of the internal tilt feature. 
		/// </summary>
		Tilt					= 0xF0F00888,
		/// <summary>
		/// Describes the register address of the internal pan feature. 
		/// </summary>
		Pan						= 0xF0F00884,
		/// <summary>
		/// Describes the register address of the internal zoom feature. 
		/// </summary>
		Zoom					= 0xF0F00880,

		/// <summary>
		/// Describes the register address of the default frame-rate setting, for the active view format and mode. 
		/// </summary>
		FrameRate				= 0xF0F0083C,
		/// <summary>
		/// Describes the register address of white shading feature.
		/// </summary>
		WhiteShading			= 0xF0F00838,

		/// <summary>
		/// The control registers from Brightness (0xF0F00800) up to WhiteShading are spaced 4 bytes
		/// apart. Each one's inquiry register sits 0x300 lower, e.g. Trigger 0xF0F00830 and
		/// TriggerInq 0xF0F00530.
		/// </summary>
		Trigger					= 0xF0F00830,

		Temperature				= 0xF0F0082C,
		Focus					= 0xF0F00828,
		Iris					= 0xF0F00824,

		/// <summary>
		/// Describes the register address of the white balance control feature. 
		/// </summary>
		WhiteBal				= 0xF0F0080C,
		
		AbsCsrLoInq17			= 0xF0F007C4,
		AbsCsrLoInq16			= 0xF0F007C0,
		AbsCsrLoInq3			= 0xF0F0078C,
		AbsCsrLoInq2			= 0xF0F00788,
		AbsCsrLoInq1			= 0xF0F00784,
		AbsCsrLoInq0			= 0xF0F00780,
		/// <summary>
		/// The AbsCsrHiInq registers start at 0xF0F00700 and step 4 bytes per index: index n is at
		/// 0xF0F00700 + 4*n, e.g. AbsCsrHiInq12 = 0xF0F00730. The AbsCsrLoInq registers use the
		/// same rule from 0xF0F00780.
		/// </summary>
		AbsCsrHiInq15			= 0xF0F0073C,
		AbsCsrHiInq14			= 0xF0F00738,
		AbsCsrHiInq13			= 0xF0F00734,
		AbsCsrHiInq12			= 0xF0F00730,
		AbsCsrHiInq11			= 0xF0F0072C,
		AbsCsrHiInq10			= 0xF0F00728,
		AbsCsrHiInq9			= 0xF0F00724,
		AbsCsrHiInq8			= 0xF0F00720,
		AbsCsrHiInq7			= 0xF0F0071C,
		AbsCsrHiInq6			= 0xF0F00718,
		AbsCsrHiInq5			= 0xF0F00714,
		AbsCsrHiInq4			= 0xF0F00710,
		AbsCsrHiInq3			= 0xF0F0070C,
		AbsCsrHiInq2			= 0xF0F00708,
		AbsCsrHiInq1			= 0xF0F00704,
		AbsCsrHiInq0			= 0xF0F00700,

		/// <summary>
		/// The image, thumbnail and image info areas each have an address Hi/Lo pair with Hi at the
		/// lower address, followed by a byte count register.
		/// </summary>
		ByteOfImage				= 0xF0F006EC,
		ImageAddrLo				= 0xF0F006E8,
		ImageAddrHi				= 0xF0F006E4,
		LoadImageQuality		= 0xF0F006E0,
		BytesOfThumbnail		= 0xF0F006DC,
		ThumbnailAddrLo			= 0xF0F006D8,
		ThumbnailAddrHi			= 0xF0F006D4,
		ByteOfImageInfo			= 0xF0F006D0,
		ImageInfoAddrLo			= 0xF0F006CC,
		ImageInfoAddrHi			= 0xF0F006C8,
		
		ImageStatus				= 0xF0F006C4,
		ImageNumber				= 0xF0F006C0,
		DeleteImage				= 0xF0F00690,
		ImageIdForDelete		= 0xF0F0068C,
		MediaInitialize			= 0xF0F00688,
		NumberOfImages			= 0xF0F00684,
		MediaStatus				= 0xF0F00680,

		FeatureCtrlErrorStateLo = 0xF0F00644,
		FeatureCtrlErrorStateHi = 0xF0F00640,

		DataPath				= 0xF0F00630,

		SoftTrigger				= 0xF0F0062C,
		VModeErrorStatus		= 0xF0F00628,

		CurMemoryChannel		= 0xF0F00624,
		MemorySaveChannel		= 0xF0F00620,

		Shot					= 0xF0F0061C,
		MemorySave				= 0xF0F00618,
		IsoEnable				= 0xF0F00614,
		CameraPower				= 0xF0F00610,

		IsoChannelSpeed			= 0xF0F0060C,
		CurVFormat				= 0xF0F00608,
		CurVMode				= 0xF0F00604,
		CurVFrameRate			= 0xF0F00600,
		
		CaptureQualityInq		= 0xF0F005C4,
		CaptureSizeInq			= 0xF0F005C0,
		OpticalFilterInq		= 0xF0F0058C,
		TiltInq				= 0xF0F00588,
		PanInq					= 0xF0F00584,
		ZoomInq				= 0xF0F00580,
		FrameRateInq			= 0xF0F0053C,
		WhiteShadingInq		= 0xF0F00538,
		TriggerDelayInq		= 0xF0F00534,
		/// <summary>
		/// The inquiry registers run from BrightnessInq (0xF0F00500) in the same order and 4-byte
		/// spacing as their control registers 0x300 higher.
		/// </summary>
		TriggerInq				= 0xF0F00530,
		TemperatureInq			= 0xF0F0052C,
		FocusInq				= 0xF0F00528,
		IrisInq				= 0xF0F00524,
		GainInq				= 0xF0F00520,
		ShutterInq				= 0xF0F0051C,
		GammaInq				= 0xF0F00518,
		SaturationInq			= 0xF0F00514,
		HueInq					= 0xF0F00510,
		WhiteBalanceInq		= 0xF0F0050C,
		SharpnessInq			= 0xF0F00508,
		AutoExposureInq		= 0xF0F00504,
		BrightnessInq			= 0xF0F00500,

		AdvFeaturesInq			= 0xF0F00480,
		FeaturesLoInq			= 0xF0F00408,
		FeaturesHiInq			= 0xF0F00404,
		BasicFunctionInq		= 0xF0F00400,

		/// <summary>
		/// VCsrInq7 entries are at 0xF0F002E0 + 4 per index, e.g. VCsrInq7_5 = 0xF0F002F4.
		/// </summary>
		VCsrInq7_7				= 0xF0F002FC,
		VCsrInq7_6				= 0xF0F002F8,
		VCsrInq7_5				= 0xF0F002F4,
		VCsrInq7_4				= 0xF0F002F0,
		VCsrInq7_3				= 0xF0F002EC,
		VCsrInq7_2				= 0xF0F002E8,
		VCsrInq7_1				= 0xF0F002E4,
		VCsrInq7_0				= 0xF0F002E0,

		VRevInq6_0				= 0xF0F002C0,
		/// <summary>
		/// VRateInq registers are at 0xF0F00200 + 0x20 per first index + 4 per second index, e.g.
		/// VRateInq1_3 = 0xF0F00200 + 0x20 + 0xC = 0xF0F0022C.
		/// </summary>
		VRateInq2_7				= 0xF0F0025C,
		VRateInq2_6				= 0xF0F00258,
		VRateInq2_5				= 0xF0F00254,
		VRateInq2_4				= 0xF0F00250,
		VRateInq2_3				= 0xF0F0024C,
		VRateInq2_2				= 0xF0F00248,
		VRateInq2_1				= 0xF0F00244,
		VRateInq2_0				= 0xF0F00240,
		VRateInq1_7				= 0xF0F0023C,
		VRateInq1_6				= 0xF0F00238,
		VRateInq1_5				= 0xF0F00234,
		VRateInq1_4				= 0xF0F00230,
		VRateInq1_3				= 0xF0F0022C,
		VRateInq1_2				= 0xF0F00228,
		VRateInq1_1				= 0xF0F00224,
		VRateInq1_0				= 0xF0F00220,
		VRateInq0_6				= 0xF0F00218,
		VRateInq0_5				= 0xF0F00214,
		VRateInq0_4				= 0xF0F00210,
		VRateInq0_3				= 0xF0F0020C,
		VRateInq0_2				= 0xF0F00208,
		VRateInq0_1				= 0xF0F00204,
		VRateInq0_0				= 0xF0F00200,

		/// <summary>
		/// VModeInq registers are at 0xF0F00180 + 4 per index, e.g. VModeInq7 = 0xF0F0019C.
		/// VFormatInq sits below them at 0xF0F00100.
		/// </summary>
		VModeInq7				= 0xF0F0019C,
		VModeInq6				= 0xF0F00198,
		VModeInq2				= 0xF0F00188,
		VModeInq1				= 0xF0F00184,
		VModeInq0				= 0xF0F00180,
		VFormatInq				= 0xF0F00100,

		/// <summary>
		/// Zero is the only value outside both address ranges.
		/// </summary>
		NoType					= 0,

		/// <summary>
		/// Entries from here to AdvAccessCtrl lie in the 0xF1000000 range, apart from the
		/// 0xF0F00000-based registers.
		/// </summary>
		AdvGPDataBuffer			= 0xF1001000,
		/// <summary>
		/// The info register sits exactly 4 bytes before AdvGPDataBuffer (0xF1000FFC + 4 =
		/// 0xF1001000).
		/// </summary>
		AdvGPDataInfo			= 0xF1000FFC,
        AdvSerialFunction       = 0xF1000500,
        AdvMiscFeatures         = 0xF1000410,
        AdvTriggerDelay         = 0xF1000400,

        AdvColorCor             = 0xF10003A0,
        AdvAutoFunctionAOI      = 0xF1000390,
        AdvAutoGain             = 0xF1000370,
        AdvAutoShutter          = 0xF1000360,
        AdvIODcoder             = 0xF1000350,
        AdvIOIntEnaDelay        = 0xF1000340,
        AdvIOOutputCtrl         = 0xF1000320,
        AdvIOInputCtrl          = 0xF1000300,

		AdvIbisShutter			= 0xF10002A0,
		AdvBlamishCor			= 0xF1000294,
		AdvFixedPatternNoiseCor = 0xF1000290,

		AdvIbisHDR				= 0xF1000280,
		AdvFrameInfo			= 0xF1000270,
		AdvDeferredTransfer		= 0xF1000260,

		AdvShadingInfo			= 0xF1000258,
		AdvShadingMemory		= 0xF1000254,
		AdvShading				= 0xF1000250,

		AdvLutCtrlInfo			= 0xF1000248,
		AdvLutCtrlMemory		= 0xF1000244,
		AdvLutCtrl				= 0xF1000240,

		AdvSequenceParam		= 0xF1000224,
		AdvSequenceCtrl			= 0xF1000220,

		AdvTestPicture			= 0xF1000210,
		AdvExtendetShutter		= 0xF100020C,
		AdvTimeBase				= 0xF1000208,
		AdvMaxResulution		= 0xF1000200,

		AdvFeatureGUID			= 0xF1000050,
		AdvFunctionInq			= 0xF1000040,

		/// <summary>
		/// Here the Hi register is at the higher address (0xF100003C) and Lo at the lower one
		/// (0xF1000038), the reverse of the TotalBytes and image address pairs.
		/// </summary>
		AdvCustomerKeyHi		= 0xF100003C,
		AdvCustomerKeyLo		= 0xF1000038,

		/// <summary>
		/// Also Hi at the higher address and Lo 4 bytes below it.
		/// </summary>
		AdvKHKIdHi				= 0xF1000034,
		AdvKHKIdLo				= 0xF1000030,

		AdvVersionInfo			= 0xF1000010,

		AdvIntekLicense			= 0xF1000008,
		
		AdvAccessCtrl			= 0xF1000000,

		/// <summary>
		/// Each F7M block takes 0x1000 bytes. Mode n starts at 0xF0F08000 + n*0x1000, and every
		/// register keeps the same offset inside its block, e.g. F7M3ImageSize = 0xF0F0B000 + 0xC =
		/// 0xF0F0B00C.
		/// </summary>
		F7M7ValueSetting		= 0xF0F0F07C,
		F7M7UnitPositionInq		= 0xF0F0F04C,
		F7M7PacketPerFrameInq	= 0xF0F0F048,
		F7M7BytesPerPacketInq	= 0xF0F0F044,
		F7M7PacketParameterInq	= 0xF0F0F040,
		/// <summary>
		/// The TotalBytes Hi and Lo registers are a pair. Hi sits at the lower address (offset
		/// 0x38) and Lo 4 bytes above it (0x3C).
		/// </summary>
		F7M7TotalBytesLoInq		= 0xF0F0F03C,
		F7M7TotalBytesHiInq		= 0xF0F0F038,
		F7M7PixelNumberInq		= 0xF0F0F034,
		F7M7ColorCodingInq		= 0xF0F0F014,
		F7M7ColorCodingId		= 0xF0F0F010,
		F7M7ImageSize			= 0xF0F0F00C,
		F7M7ImagePosition		= 0xF0F0F008,
		F7M7UnitSizeInq			= 0xF0F0F004,
        F7M7MaxImageSizeInq		= 0xF0F0F000,
		F7M6ValueSetting		= 0xF0F0E07C,
		F7M6UnitPositionInq		= 0xF0F0E04C,
		F7M6PacketPerFrameInq	= 0xF0F0E048,
		F7M6BytesPerPacketInq	= 0xF0F0E044,
		F7M6PacketParameterInq	= 0xF0F0E040,
		F7M6TotalBytesLoInq		= 0xF0F0E03C,
		F7M6TotalBytesHiInq		= 0xF0F0E038,
		F7M6PixelNumberInq		= 0xF0F0E034,
		F7M6ColorCodingInq		= 0xF0F0E014,
		F7M6ColorCodingId		= 0xF0F0E010,
		F7M6ImageSize			= 0xF0F0E00C,
		F7M6ImagePosition		= 0xF0F0E008,
		F7M6UnitSizeInq			= 0xF0F0E004,
        F7M6MaxImageSizeInq		= 0xF0F0E000,
		F7M5ValueSetting		= 0xF0F0D07C,
		F7M5UnitPositionInq		= 0xF0F0D04C,
		F7M5PacketPerFrameInq	= 0xF0F0D048,
		F7M5BytesPerPacketInq	= 0xF0F0D044,
		F7M5PacketParameterInq	= 0xF0F0D040,
		F7M5TotalBytesLoInq		= 0xF0F0D03C,
		F7M5TotalBytesHiInq		= 0xF0F0D038,
		F7M5PixelNumberInq		= 0xF0F0D034,
		F7M5ColorCodingInq		= 0xF0F0D014,
		F7M5ColorCodingId		= 0xF0F0D010,
		F7M5ImageSize			= 0xF0F0D00C,
		F7M5ImagePosition		= 0xF0F0D008,
		F7M5UnitSizeInq			= 0xF0F0D004,
		F7M5MaxImageSizeInq		= 0xF0F0D000,
		F7M4ValueSetting		= 0xF0F0C07C,
		F7M4UnitPositionInq		= 0xF0F0C04C,
		F7M4PacketPerFrameInq	= 0xF0F0C048,
		F7M4BytesPerPacketInq	= 0xF0F0C044,
		F7M4PacketParameterInq	= 0xF0F0C040,
		F7M4TotalBytesLoInq		= 0xF0F0C03C,
		F7M4TotalBytesHiInq		= 0xF0F0C038,
		F7M4PixelNumberInq		= 0xF0F0C034,
		F7M4ColorCodingInq		= 0xF0F0C014,
		F7M4ColorCodingId		= 0xF0F0C010,
		F7M4ImageSize			= 0xF0F0C00C,
		F7M4ImagePosition		= 0xF0F0C008,
		F7M4UnitSizeInq			= 0xF0F0C004,
		F7M4MaxImageSizeInq		= 0xF0F0C000,
		F7M3ValueSetting		= 0xF0F0B07C,
		F7M3UnitPositionInq		= 0xF0F0B04C,
		F7M3PacketPerFrameInq	= 0xF0F0B048,
		F7M3BytesPerPacketInq	= 0xF0F0B044,
		F7M3PacketParameterInq	= 0xF0F0B040,
		F7M3TotalBytesLoInq		= 0xF0F0B03C,
		F7M3TotalBytesHiInq		= 0xF0F0B038,
		F7M3PixelNumberInq		= 0xF0F0B034,
		F7M3ColorCodingInq		= 0xF0F0B014,
		F7M3ColorCodingId		= 0xF0F0B010,
		F7M3ImageSize			= 0xF0F0B00C,
		F7M3ImagePosition		= 0xF0F0B008,
		F7M3UnitSizeInq			= 0xF0F0B004,
		F7M3MaxImageSizeInq		= 0xF0F0B000,
		F7M2ValueSetting		= 0xF0F0A07C,
		F7M2UnitPositionInq		= 0xF0F0A04C,
		F7M2PacketPerFrameInq	= 0xF0F0A048,
		F7M2BytesPerPacketInq	= 0xF0F0A044,
		F7M2PacketParameterInq	= 0xF0F0A040,
		F7M2TotalBytesLoInq		= 0xF0F0A03C,
		F7M2TotalBytesHiInq		= 0xF0F0A038,
		F7M2PixelNumberInq		= 0xF0F0A034,
		F7M2ColorCodingInq		= 0xF0F0A014,
		F7M2ColorCodingId		= 0xF0F0A010,
		F7M2ImageSize			= 0xF0F0A00C,
		F7M2ImagePosition		= 0xF0F0A008,
		F7M2UnitSizeInq			= 0xF0F0A004,
		F7M2MaxImageSizeInq		= 0xF0F0A000,
		F7M1ValueSetting		= 0xF0F0907C,
		F7M1UnitPositionInq		= 0xF0F0904C,
		F7M1PacketPerFrameInq	= 0xF0F09048,
		F7M1BytesPerPacketInq	= 0xF0F09044,
		F7M1PacketParameterInq	= 0xF0F09040,
		F7M1TotalBytesLoInq		= 0xF0F0903C,
		F7M1TotalBytesHiInq		= 0xF0F09038,
		F7M1PixelNumberInq		= 0xF0F09034,
		F7M1ColorCodingInq		= 0xF0F09014,
		F7M1ColorCodingId		= 0xF0F09010,
		F7M1ImageSize			= 0xF0F0900C,
		F7M1ImagePosition		= 0xF0F09008,
		F7M1UnitSizeInq			= 0xF0F09004,
		F7M1MaxImageSizeInq		= 0xF0F09000,
		F7M0ValueSetting		= 0xF0F0807C,
		F7M0UnitPositionInq		= 0xF0F0804C,
		F7M0PacketPerFrameInq	= 0xF0F08048,
		F7M0BytesPerPacketInq	= 0xF0F08044,
		F7M0PacketParameterInq	= 0xF0F08040,
		F7M0TotalBytesLoInq		= 0xF0F0803C,
		F7M0TotalBytesHiInq		= 0xF0F08038,
		F7M0PixelNumberInq		= 0xF0F08034,
		F7M0ColorCodingInq		= 0xF0F08014,
		F7M0ColorCodingId		= 0xF0F08010,
		F7M0ImageSize			= 0xF0F0800C,
		F7M0ImagePosition		= 0xF0F08008,
		F7M0UnitSizeInq			= 0xF0F08004,
		F7M0MaxImageSizeInq		= 0xF0F08000,

		OptSioTXBufferState		= 0xF0F0210C,
		OptSioRXBufferState		= 0xF0F02108,
		OptSioCtrl				= 0xF0F02104,
		/// <summary>
		/// OptSioMode, OptSioCtrl, OptSioRXBufferState and OptSioTXBufferState follow each other at
		/// 4-byte steps from 0xF0F02100.
		/// </summary>
		OptSioMode				= 0xF0F02100,
		OptStrobeOutput			= 0xF0F02300,
		OptSioData				= 0xF0F02200,
		/// <summary>
		/// Same address as OptSioMode, so the two names share one value; turning that value back
		/// into a name may yield either one.
		/// </summary>
		OptSio					= 0xF0F02100,
		OptPio					= 0xF0F02000,

		/// <summary>
		/// The absolute blocks here sit 0xC bytes apart too, but from 0xF0F01980 for AbsZoom and
		/// 0xF0F01A40 for AbsCaptureSize.
		/// </summary>
		AbsCaptureQuality		= 0xF0F01A4C,
		AbsCaptureSize			= 0xF0F01A40,
		
		AbsOpticalFilter		= 0xF0F019A4,
		AbsTilt				= 0xF0F01998,
		AbsPan					= 0xF0F0198C,
		AbsZoom				= 0xF0F01980,

		AbsFrameRate			= 0xF0F0189C,
		AbsWhiteshading		= 0xF0F01898,
		/// <summary>
		/// Describes the register address of the trigger delay absolute control feature. 
		/// </summary>
		AbsTriggerDelay		= 0xF0F01894,
		/// <summary>
		/// The absolute blocks are 0xC bytes apart, from AbsBrightness (0xF0F01800) through
		/// AbsWhiteshading (0xF0F01898), e.g. AbsTrigger 0xF0F01890 and AbsTriggerDelay 0xF0F01894.
		/// </summary>
		AbsTrigger				= 0xF0F01890,
		AbsTemperature			= 0xF0F01884,
		absFocus				= 0xF0F01878,
		AbsIris				= 0xF0F0186C,
		AbsGain				= 0xF0F01860,
		AbsShutter				= 0xF0F01854,

		/// <summary>
		/// This is the lowest address in the 0xF0F00000 range; all other entries of that range lie
		/// above it.
		/// </summary>
		Initialize				= 0xF0F00000,
	}
#endregion UniControlInterface.h
}
