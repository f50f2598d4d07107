/*
 * Stand-in for the component's native recorder, which captures the screen and draws overlays: a
 * plain object that keeps what it is told, answers the device and codec lists from the component
 * stand-in's names, and calls DeviceChange on every advised sink when its caller says that the
 * devices changed. It records, draws and streams nothing. It is never created through COM, where
 * the licensed Screen2VideoClass is refused: a caller wraps it with Marshal.GetIUnknownForObject.
 */
namespace Screen2VideoStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Forms;
    using SCREEN2VIDEOLib;

    public class Recorder : _DScreen2Video, IConnectionPointContainer, IConnectionPoint
    {
        public class TextOverlay
        {
            public short X, Y, FontSize, FontStyle, Style, HatchStyle;
            public string Text, FontName, TextureImage;
            public uint Color, OutlineBackColor, OutlineBorderColor, HatchForeColor, HatchBackColor;
            public bool Shown;
        }

        public class DateOverlay
        {
            public short X, Y, Format, FontSize, FontStyle;
            public string FontName;
            public uint Color;
            public bool Shown;
        }

        public class ImageOverlay
        {
            public short X, Y, Alpha;
            public string Path;
            public uint TransparentColor;
            public bool Shown;
        }

        readonly Component component;
        public readonly List<string> PlaybackDevices = new List<string>();
        public bool Recording, Paused, Streaming, WithoutUI, AboutBoxShown;
        /// <summary>Left, top, width and height, in percent of the screen.</summary>
        public short[] Area = { 0, 0, 100, 100 };
        public readonly Dictionary<short, TextOverlay> Texts = new Dictionary<short, TextOverlay>();
        public readonly DateOverlay Date = new DateOverlay();
        public readonly Dictionary<short, ImageOverlay> Images = new Dictionary<short, ImageOverlay>();
        readonly Dictionary<int, _DScreen2VideoEvents> sinks = new Dictionary<int, _DScreen2VideoEvents>();
        int lastCookie;

        public Recorder(Component component)
        {
            this.component = component;
        }

        /// <summary>Tells every advised sink that the devices changed.</summary>
        public void DevicesChanged()
        {
            foreach (_DScreen2VideoEvents sink in sinks.Values.ToList())
            {
                sink.DeviceChange();
            }
        }

        public bool Start()
        {
            if (Recording)
            {
                return false;
            }
            Recording = true;
            Paused = false;
            return true;
        }

        public void Stop() => Recording = Paused = false;
        public void Pause() => Paused = Recording;
        public void Resume() => Paused = false;
        public short ScreenWidth() => (short)Screen.PrimaryScreen.Bounds.Width;
        public short ScreenHeight() => (short)Screen.PrimaryScreen.Bounds.Height;

        public bool CaptureArea(short iPercentLeft, short iPercentTop, short iPercentWidth, short iPercentHeight)
        {
            if (iPercentLeft < 0 || iPercentTop < 0 || iPercentWidth <= 0 || iPercentHeight <= 0 || iPercentLeft + iPercentWidth > 100 || iPercentTop + iPercentHeight > 100)
            {
                return false;
            }
            Area = new[] { iPercentLeft, iPercentTop, iPercentWidth, iPercentHeight };
            return true;
        }

        public void InitControlWithNoUI() => WithoutUI = true;
        public void AboutBox() => AboutBoxShown = true;
        public short MP4DetectGPU() => 0;
        public bool StartRTMP() => !Streaming && (Streaming = true);
        public void StopRTMP() => Streaming = false;

        TextOverlay Text(short index) => Texts.TryGetValue(index, out TextOverlay text) ? text : Texts[index] = new TextOverlay();

        public void DrawText(short iIndex, short iX, short iY, string strText)
        {
            TextOverlay text = Text(iIndex);
            text.X = iX;
            text.Y = iY;
            text.Text = strText;
        }

        public void TextSetFontSize(short iIndex, short iFontSize) => Text(iIndex).FontSize = iFontSize;
        public void TextSetColor(short iIndex, uint clrColor) => Text(iIndex).Color = clrColor;
        public void TextSetFontName(short iIndex, string strFontName) => Text(iIndex).FontName = strFontName;
        public void TextSetFontStyle(short iIndex, short iFontStyle) => Text(iIndex).FontStyle = iFontStyle;
        public void TextSetStyle(short iIndex, short iTextStyle) => Text(iIndex).Style = iTextStyle;
        public void TextSetOutlineBackColor(short iIndex, uint clrBack) => Text(iIndex).OutlineBackColor = clrBack;
        public void TextSetOutlineBorderColor(short iIndex, uint clrBorder) => Text(iIndex).OutlineBorderColor = clrBorder;

        public void TextSetHashBrushValue(short iIndex, short iHatchStyle, uint clrForeColor, uint clrBackColor)
        {
            TextOverlay text = Text(iIndex);
            text.HatchStyle = iHatchStyle;
            text.HatchForeColor = clrForeColor;
            text.HatchBackColor = clrBackColor;
        }

        public void TextSetTextureImage(short iIndex, string strImage) => Text(iIndex).TextureImage = strImage;
        public void ShowText(short iIndex, bool bShow) => Text(iIndex).Shown = bShow;

        public void DrawDateTime(short iX, short iY, short iDateFormat)
        {
            Date.X = iX;
            Date.Y = iY;
            Date.Format = iDateFormat;
        }

        public void DateSetColor(uint clrColor) => Date.Color = clrColor;
        public void DateSetFontName(string strFontName) => Date.FontName = strFontName;
        public void DateSetFontSize(short iFontSize) => Date.FontSize = iFontSize;
        public void DateSetFontStyle(short iFontStyle) => Date.FontStyle = iFontStyle;
        public void ShowDateTime(bool bShow) => Date.Shown = bShow;

        public void DrawImage(short iIndex, short iX, short iY, string strImagePath, uint clrTranColor, short iAlphaValue)
        {
            Images[iIndex] = new ImageOverlay { X = iX, Y = iY, Path = strImagePath, TransparentColor = clrTranColor, Alpha = iAlphaValue };
        }

        public void ShowImage(short iIndex, bool bShow)
        {
            if (Images.TryGetValue(iIndex, out ImageOverlay image))
            {
                image.Shown = bShow;
            }
        }

        /// <summary>A blank RGB frame of the screen's size, which it writes back.</summary>
        public object GetGrabberRGB(ref int iWidth, ref int iHeight)
        {
            iWidth = ScreenWidth();
            iHeight = ScreenHeight();
            return new byte[iWidth * iHeight * 3];
        }

        public short GetAudioDeviceCount() => (short)component.AudioDevices.Count;
        public string GetAudioDeviceName(short iIndex) => component.AudioDevices.FindDeviceName(iIndex);

        /// <summary>Chooses the audio device whose input pins are answered.</summary>
        public bool RefreshAudioInputPin(short iAudioDeviceIndex)
        {
            if (iAudioDeviceIndex < 0 || iAudioDeviceIndex >= component.AudioDevices.Count)
            {
                return false;
            }
            component.InputPins.ChosenDevice = iAudioDeviceIndex;
            return true;
        }

        public void RefreshAudioDevice(short iAudioDeviceIndex) => RefreshAudioInputPin(iAudioDeviceIndex);
        public short GetAudioInputPinCount() => (short)component.InputPins.ChosenPins.Length;
        public string GetAudioInputPinName(short iIndex) => component.InputPins.FindInputPinName(iIndex);
        public short GetPlaybackDeviceCount() => (short)PlaybackDevices.Count;
        public string GetPlaybackDeviceName(short iIndex) => Component.NameAt(PlaybackDevices, iIndex);
        public short GetVideoCompressorCount() => (short)component.VideoCompressors.Count;
        public string GetVideoCompressorName(short iIndex) => component.VideoCompressors.FindVideoCompressorName(iIndex);
        public bool GetVideoCompressorPropertyPage(short iIndex) => component.VideoCompressors.ShowPropertyPage(iIndex);
        public short GetAudioCompressorCount() => (short)component.AudioCompressors.Count;
        public string GetAudioCompressorName(short iIndex) => component.AudioCompressors.FindAudioCompressorName(iIndex);
        public short GetWMVProfileCount() => (short)component.WMVProfiles.Count;
        public string GetWMVProfileName(short iIndex) => component.WMVProfiles.FindWMVProfileName(iIndex);
        public string GetWMVProfileDesc(short iIndex) => component.WMVProfiles.FindWMVProfileDesc(iIndex);

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DScreen2VideoEvents).GUID)
            {
                throw new COMException("No connection point for that interface.", CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void GetConnectionInterface(out Guid pIID) => pIID = typeof(_DScreen2VideoEvents).GUID;
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            // A sink that lacks the event interface fails this cast, and a COM caller then gets
            // E_NOINTERFACE, whereas the IConnectionPoint contract has Advise return
            // CONNECT_E_CANNOTCONNECT for such a sink.
            sinks.Add(pdwCookie, (_DScreen2VideoEvents)pUnkSink);
        }

        /// <summary>
        /// In this stub an unknown cookie is ignored and the call succeeds, whereas the
        /// IConnectionPoint contract has Unadvise return CONNECT_E_NOCONNECTION for it.
        /// </summary>
        public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);

        /// <summary>
        /// Neither enumeration is supported in this stub: both throw NotImplementedException, which
        /// a COM caller receives as E_NOTIMPL, whereas IConnectionPointContainer and
        /// IConnectionPoint are specified to hand back enumerators.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();

        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
    }
}
