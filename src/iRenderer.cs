/*
 * Declares the contract for a placed, sized, rotatable rendering element. It reads and writes
 * itself as XML, reports errors and changes through events without arguments and property
 * notifications, and answers laser-state queries for a row chosen with SetY.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;

namespace RendererInterface
{
    public interface iRenderer : INotifyPropertyChanged
    {
        /// <summary>
        /// These delegates take no arguments, so a handler learns what happened only by reading
        /// properties such as ErrorMessage afterward.
        /// </summary>
        event IsChangedEventHandler IsChanged;
        event ErrorOccuredEventHandler ErrorOccured;
        delegate void ErrorOccuredEventHandler();
        event FilterListChangedEventHandler FilterListChanged;
        delegate void FilterListChangedEventHandler();
        delegate void IsChangedEventHandler();

        BitmapImage Icon { get; }
        string Name { get; set; }

        bool DoNotUpdatePixelpreview { get; set; }

        Size Size { get; set; }

        bool ReducedMemoryLoad { get; set; }

        Point Position { get; set; }

        ImageBrush BackGround { get; }

        ImageBrush Mask { get; }        // read only

        string ErrorMessage { get; }
        string ExceptionMessage { get; }

        void FreezeBackgrounds();

        DateTime LastHistoryChange { get; }

        void UndoLastChange();

        bool Initialize(
            int XResolution,
            int YResolution,
            int ScaleUnit,
            bool Analog);

        void SetZoom(double ZoomFactor);

        /// <summary>
        /// Passed by ref, so an implementation may replace the reader or writer, and the caller
        /// then sees the new instance.
        /// </summary>
        void Read(ref XmlTextReader Reader);

        void Rotate(bool direction);

        void Save(ref XmlTextWriter writer);

        /// <summary>
        /// Only X is passed; the row comes from the latest SetY call.
        /// </summary>
        int GetLaserState(int X);

        void SetY(int Y);       // set state at Y

        bool RowIsEmpty { get; }

        void MoveResources(string DestinationPath);

        void ShowCustomEditor();

        bool IsComplete { get; set; }

        /// <summary>
        /// Declared here rather than inherited from IDisposable, so a using statement cannot
        /// dispose an iRenderer; callers must call this explicitly.
        /// </summary>
        void Dispose();

        void AnimationInit();  // Init animation

        bool IsAnimating { get; set; }

        void GenerateAnimationFrames(double Startangle, double EndAngle, int frame, int Nframes);

        void SetAnimationFrame(int FrameNumber);

        void ClearAnimationFrames();

        List<string> PropertyFilterList { get; set; }
    }
}
