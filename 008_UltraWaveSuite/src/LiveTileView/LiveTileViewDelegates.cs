using System.IO;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.LiveTileView
{
    /// <summary>
    /// A static measurement point was selected in the live tile view (null clears the panels).
    /// </summary>
    public delegate void StaticMeasurementSelectedDelegate(MeasurementNode staticMeasurementNode);

    /// <summary>
    /// A wave file of a dynamic measurement point was selected (time-domain panel).
    /// </summary>
    public delegate void WavFileSelectedDelegate(WaveFile waveFile, MeasurementNode dynamicMeasurementNode);

    /// <summary>
    /// A copy of the selected wave data goes to the frequency-domain panel.
    /// </summary>
    public delegate void WavFileCopySelectedDelegate(Stream waveFileStream, FFTMeasurement fftData, MeasurementNode dynamicMeasurementNode,
        int measurementId, int numberOfSamples, DomainGraphBusinessLogic.SpecialFFTFunction specialFFTFunction, int? wavefileId);
}
