/*
 * Builds the time-domain plot data for the panel and handles its right-click menu. ReadWaveData
 * parses a RIFF/WAVE header at fixed byte offsets, from either the file's own stream or a
 * heterodyned one. It stores the format fields and derived timing in shared fields, then leaves
 * the shared reader `r` at the first sample for ReadWaveFileRaw or ReadWaveFileOptimized. Those
 * fill MyXData/MyYData with scaled values, track min and max through ref parameters, and pass
 * local extrema to BuildHighestPeak, which keeps two sorted peak lists that ResetHighestPeak
 * clears before each read.
 */
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Login;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemConfig;
using Color = System.Drawing.Color;
using Size = System.Drawing.Size;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : UserControl
    {
        private void AddCustomMenu()
        { // adds custom menu items to the right-click popup menu.

            // Set the Menu Item Text
            // A Vertical Bar inserts a menu Separator line
            pesgo1.PeUserInterface.Menu.CustomMenuText[0] = "|";
            // Slots 0 and 3 are separators, so the handler below acts only on indices 1, 2 and 4;
            // changing this layout means changing those index checks too.
            pesgo1.PeUserInterface.Menu.CustomMenuText[1] = _ResManager.GetString("String13", BLShared.CurrentUICulture);
            pesgo1.PeUserInterface.Menu.CustomMenuText[2] = _ResManager.GetString("String24", BLShared.CurrentUICulture);
            pesgo1.PeUserInterface.Menu.CustomMenuText[3] = "|";
            pesgo1.PeUserInterface.Menu.CustomMenuText[4] = _ResManager.GetString("String37", BLShared.CurrentUICulture);

            // Place all items at the bottom of the menu
            pesgo1.PeUserInterface.Menu.CustomMenuLocation[0] = CustomMenuLocation.Bottom;
            pesgo1.PeUserInterface.Menu.CustomMenuLocation[1] = CustomMenuLocation.Bottom;
            pesgo1.PeUserInterface.Menu.CustomMenuLocation[2] = CustomMenuLocation.Bottom;
            pesgo1.PeUserInterface.Menu.CustomMenuLocation[3] = CustomMenuLocation.Bottom;
            pesgo1.PeUserInterface.Menu.CustomMenuLocation[4] = CustomMenuLocation.Bottom;

            // Items 1 and 2 start out checked
            pesgo1.PeUserInterface.Menu.CustomMenuState[1, 0] = CustomMenuState.Checked;
            pesgo1.PeUserInterface.Menu.CustomMenuState[2, 0] = CustomMenuState.Checked;
        }

        private void Pesgo1_PeCustomMenu(object sender, CustomMenuEventArgs e)
        {
            {
                CustomMenuState state = CustomMenuState.Unchecked;

                // Toggle the measurement cursor
                if (e.MenuIndex == 1)
                {
                    // Reads the current check state so the click flips it: a checked item switches
                    // the cursor off, an unchecked one switches to DataCross.
                    state = pesgo1.PeUserInterface.Menu.CustomMenuState[e.MenuIndex, 0];
                    if (state == CustomMenuState.Checked)
                    {
                        state = CustomMenuState.Unchecked;
                        pesgo1.PeUserInterface.Cursor.Mode = CursorMode.NoCursor;
                        // The image is reinitialized and then repainted so that the new cursor
                        // mode takes effect right away.
                        pesgo1.PeFunction.ReinitializeResetImage();
                        pesgo1.Refresh();
                    }
                    else
                    {
                        state = CustomMenuState.Checked;
                        pesgo1.PeUserInterface.Cursor.Mode = CursorMode.DataCross;

                        pesgo1.PeFunction.ReinitializeResetImage();
                        pesgo1.Refresh();
                    }

                    pesgo1.PeUserInterface.Menu.CustomMenuState[e.MenuIndex, 0] = state;
                }
                else if (e.MenuIndex == 2)
                {
                    // Toggles the high-peak annotation in step with the check mark; the redraw
                    // follows in both branches.
                    if (pesgo1.PeUserInterface.Menu.CustomMenuState[e.MenuIndex, 0] == CustomMenuState.Checked)
                    {
                        pesgo1.PeUserInterface.Menu.CustomMenuState[e.MenuIndex, 0] = CustomMenuState.Unchecked;
                        ShowHighPeakAnnotation(false);
                    }
                    else
                    {
                        pesgo1.PeUserInterface.Menu.CustomMenuState[e.MenuIndex, 0] = CustomMenuState.Checked;
                        ShowHighPeakAnnotation(true);
                    }

                    pesgo1.PeFunction.ReinitializeResetImage();
                    pesgo1.Refresh();
                }
                else if (e.MenuIndex == 4)
                {
                    // Opening the settings needs write rights; without them the handler returns
                    // before any dialog is created.
                    if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                        return;

                    // The wait cursor is restored in the finally block, so an exception from the
                    // dialog or from applying the settings cannot leave it stuck.
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        frmGraphSettings graphSettings = new frmGraphSettings(frmGraphSettings.GraphSettingsPanelType.TimeDomainPanel, null);
                        // ApplyGraphSetting is wired to the dialog's m_ApplySettings event and is
                        // also called once more when the dialog closes with OK.
                        graphSettings.m_ApplySettings += ApplyGraphSetting;
                        if (graphSettings.ShowDialog() == DialogResult.OK)
                        {
                            ApplyGraphSetting(graphSettings);
                        }
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one extremum into two fixed-size lists, keeping each in descending order. The
        /// first list is ranked by absolute value and the second holds only non-negative values
        /// ranked by value. On a hit at slot i, entries from i onward shift down one place and the
        /// last one is dropped. Example: all-samples list |Y| = 5, 3, 1 and y = -4 gives -4 at slot
        /// 1, with 3 moved to slot 2 and 1 dropped.
        /// </summary>
        private void BuildHighestPeak(float y, double x)
        {
            for (int i = 0; i < m_highestPeaksInAllSamplesArray.Count(); i++)
            {
                // Uses >= so that a new value equal to an existing one goes ahead of it; against
                // zeroed slots any y qualifies.
                if (Math.Abs(y) >= Math.Abs(m_highestPeaksInAllSamplesArray[i].Y))
                {
                    for (int j = m_highestPeaksInAllSamplesArray.Count() - 1; j > i; j--)
                    {
                        m_highestPeaksInAllSamplesArray[j] = m_highestPeaksInAllSamplesArray[j - 1];
                    }

                    m_highestPeaksInAllSamplesArray[i].Y = y;
                    m_highestPeaksInAllSamplesArray[i].X = (float)x;
                    break;
                }
            }

            for (int i = 0; i < m_highestPeaksInPositiveSamplesArray.Count(); i++)
            {
                // The strict > against slots reset to 0 means a zero-valued peak never enters an
                // empty positive list.
                if (y >= 0 && y > m_highestPeaksInPositiveSamplesArray[i].Y)
                {
                    for (int j = m_highestPeaksInPositiveSamplesArray.Count() - 1; j > i; j--)
                    {
                        m_highestPeaksInPositiveSamplesArray[j] = m_highestPeaksInPositiveSamplesArray[j - 1];
                    }

                    m_highestPeaksInPositiveSamplesArray[i].Y = y;
                    m_highestPeaksInPositiveSamplesArray[i].X = (float)x;
                    break;
                }
            }
        }
        /// <summary>
        /// minY and maxY start at 0, so the range they return always includes zero.
        /// </summary>
        private void ReadWaveData(WaveFile waveFile, MeasurementNode dynamicMeasurementNode, ref float minY, ref float maxY)
        {
            minY = 0;
            maxY = 0;
            ResetHighestPeak();

            Stream streamToRead;

            // A heterodyned stream is used only when the down-sample view is checked, the node is
            // ultrasonic and the rate is above 8000; the header is then read from that stream, not
            // from the file.
            if (_CBDownSampleView.Checked && dynamicMeasurementNode.IsUltraSonic && waveFile.SampleRate > 8000)
            {
                streamToRead = DoHeterodyne(waveFile);
            }
            else
            {
                streamToRead = waveFile.WaveFileStream;
            }

            // `r` is a field; the two sample readers below read through it, so it must be created
            // here before either of them runs.
            r = new BinaryReader(streamToRead);

            try
            {
                ASCIIEncoding asen = new ASCIIEncoding();

                streamToRead.Position = 0;
                chunk_id = asen.GetString(r.ReadBytes(4));

                streamToRead.Position = 4;
                int cksize = r.ReadInt32();

                streamToRead.Position = 8;
                format = asen.GetString(r.ReadBytes(4));

                streamToRead.Position = 12;
                chunkName = asen.GetString(r.ReadBytes(4));

                streamToRead.Position = 16;
                chunkLength = r.ReadInt32();
                waveFile.ChunkLength = chunkLength;

                streamToRead.Position = 20;
                compressionCode = r.ReadInt16();

                streamToRead.Position = 22;
                numberOfchannels = r.ReadInt16();

                streamToRead.Position = 24;
                _SampleRate = r.ReadInt32();

                streamToRead.Position = 28;
                byteRate = r.ReadInt32();

                streamToRead.Position = 32;
                blockAlign = r.ReadInt16();

                streamToRead.Position = 34;
                bitsPerSample = r.ReadInt16();

                // A format chunk of 18 bytes (the usual 16 plus a 2-byte extension) moves the data
                // sub-chunk from offset 36 to 38 and the samples from 44 to 46. For a 16-byte
                // chunk, the reader is already at 36 after reading bitsPerSample.
                long pad = 0;
                if (chunkLength == 18)
                {
                    //data 블럭 Sub-Chunk
                    streamToRead.Position = 38;
                    pad = 2;
                }

                //data 블럭 Sub-Chunk

                String data = asen.GetString(r.ReadBytes(4));
                int datasize = r.ReadInt32();

                // The sample count comes from the stream length, not the data chunk size. Example:
                // 16-bit mono with 20000 bytes after the header gives 20000 / (2 * 1) = 10000
                // samples.
                realDatalength = (int)((streamToRead.Length - 44 - pad) / ((bitsPerSample / 8) * numberOfchannels));

                // A computed count exactly one above the stored NumberOfSamples is clamped back to
                // that stored value.
                if (realDatalength == m_WaveFile.NumberOfSamples + 1)
                    realDatalength = m_WaveFile.NumberOfSamples.Value;

                // avgbytes is bytes per second, so secs below is the sample count times frame size
                // divided by it, that is, the duration.
                avgbytes = (_SampleRate * ((bitsPerSample / 8) * (numberOfchannels)));

                //직접 계산
                secs = ((realDatalength * ((bitsPerSample / 8) * (numberOfchannels)))) / avgbytes;

                streamToRead.Position = 44;
                streamToRead.Position += pad;

                // realPointsec is the time step at the full rate; the optimized reader uses it for
                // X, so down-sampled points keep their real times.
                realPointsec = secs / realDatalength;

                // A null gain switches to manual mode, which makes the readers use a gain of 1.
                if (m_amplification == null) m_isManual = true;

                // Uses _SampleRate as read from the chosen stream's header, so heterodyned data at
                // or below 8000 Hz goes to the raw reader.
                if (_CBDownSampleView.Checked && _SampleRate > 8000)
                {
                    ReadWaveFileOptimized(streamToRead, dynamicMeasurementNode, ref minY, ref maxY);
                }
                else
                {
                    ReadWaveFileRaw(streamToRead, dynamicMeasurementNode, ref minY, ref maxY);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The stream is rewound even on failure, so the next reader of the same stream
                // starts at the header.
                streamToRead.Position = 0;
            }
        }

        private void ReadWaveFileRaw(Stream fs, MeasurementNode dynamicMeasurementNode, ref float minY, ref float maxY)
        {
            dataLength = realDatalength;
            pointsec = secs / dataLength;
            int cnt = 0;                            // x 축(시간)  1 step을 표시 한다. 
            int j = 0;                             // MyYData Array의 Index 번호 
            MyYData = new float[(int)dataLength];  // Data Header에 기록된 Data값 만큼의 배열을 선언
            MyXData = new double[(int)dataLength];   // X 축(시간)표시한다.

            double wAmplication = 1;
            // Turns a decibel gain into a linear factor, 10^(dB/20); for example 20 dB gives 10
            // and 6 dB about 2.
            if (!m_isManual) wAmplication = Math.Pow(10, Convert.ToDouble(m_amplification) / 20);

            // Reads two bytes per point until fewer than two bytes remain or the array is full,
            // whichever comes first.
            while (fs.Position <= fs.Length - 2 && j < MyYData.Length)
            {
                //Stream에 기록된 Data 값을 읽어 온다 (short : 2 byte 단위) 
                short dataValue = r.ReadInt16();

                // X starts one step in, so sample 0 is plotted at pointsec rather than at 0.
                MyXData[j] = pointsec * cnt + pointsec;    // MyYData[j]를 Time축에 Plot하기위해

                double value = dataValue;
                // Ultrasonic values are multiplied by 10^6 after the LSB scale and gain; other
                // nodes are multiplied by 10 (divided by 0.1).
                if (dynamicMeasurementNode.IsUltraSonic)
                    MyYData[j] = (float)((value * m_lsbValue) / wAmplication * Math.Pow(10, 6)); //Voltage 로변환해 준다.
                else
                    MyYData[j] = (float)((value * m_lsbValue) / wAmplication / 0.1); //Voltage 로변환해 준다.

                if (MyYData[j] > maxY) maxY = MyYData[j];
                if (MyYData[j] < minY) minY = MyYData[j];

                bool isRangedPoint = false;
                // The peak test runs one sample behind, because checking point j-1 needs its right
                // neighbour j, which has just been written.
                int peakIndex = j - 1;

                // Bounds keep indices 0 and 1 and the last two points from ever being tested as
                // peaks.
                if (peakIndex > 1 && peakIndex < MyYData.Length - 2)
                {
                    //Peak Point 찾기 

                    if (MyYData[peakIndex] > 0 && MyYData[peakIndex] > MyYData[peakIndex - 1] && MyYData[peakIndex] > MyYData[peakIndex + 1])
                    {
                        isRangedPoint = true;
                    }
                    else if (MyYData[peakIndex] <= 0 && MyYData[peakIndex] < MyYData[peakIndex - 1] && MyYData[peakIndex] < MyYData[peakIndex + 1])
                    {
                        isRangedPoint = true;
                    }
                }
                if (isRangedPoint)
                {
                    //All Peak Point  + Positive Peak Point
                    BuildHighestPeak(MyYData[peakIndex], MyXData[peakIndex]);
                }

                j += 1;
                cnt += 1;
            }
        }

        /// <summary>
        /// Keeps one sample in every downsamplingFactor samples, where the factor is _SampleRate /
        /// 8000 with integer division and a floor of 1. Example: at 96000 Hz the factor is 12, so
        /// the samples at cnt = 11, 23, 35, ... are kept and every 12th sample is plotted.
        /// </summary>
        private void ReadWaveFileOptimized(Stream fs, MeasurementNode dynamicMeasurementNode, ref float minY, ref float maxY)
        {
            // Calculate the downsampling factor.
            int downsamplingFactor = _SampleRate / 8000;
            if (downsamplingFactor < 1) downsamplingFactor = 1;

            int cnt = 0;

            int j = 0;

            // Integer division drops any leftover partial group, so the trailing samples past the
            // last full group are never plotted.
            dataLength = realDatalength / downsamplingFactor;
            pointsec = secs / dataLength;
            MyYData = new float[(int)dataLength];
            MyXData = new double[(int)dataLength];

            double wAmplication = 1;
            if (!m_isManual) wAmplication = Math.Pow(10, Convert.ToDouble(Convert.ToDouble(m_amplification)) / 20);

            while (fs.Position <= fs.Length - 2 && j < MyYData.Length)
            {
                short dataValue = r.ReadInt16();

                // cnt counts every sample read, but j advances only for kept ones; X uses cnt, so
                // spacing reflects the original rate.
                if ((cnt + 1) % downsamplingFactor == 0)
                {
                    MyXData[j] = realPointsec * cnt + realPointsec;

                    // Plot readed data in y-axis
                    double value = dataValue;
                    if (dynamicMeasurementNode.IsUltraSonic)
                        MyYData[j] = (float)((value * m_lsbValue) / wAmplication * Math.Pow(10, 6)); //Voltage 로변환해 준다.
                    else
                        MyYData[j] = (float)((value * m_lsbValue) / wAmplication / 0.1); //Voltage 로변환해 준다.

                    if (MyYData[j] > maxY) maxY = MyYData[j];
                    if (MyYData[j] < minY) minY = MyYData[j];

                    bool isRangedPoint = false;
                    int peakIndex = j - 1;

                    if (peakIndex > 1 && peakIndex < MyYData.Length - 2)
                    {
                        //Peak Point 찾기 

                        if (MyYData[peakIndex] > 0 && MyYData[peakIndex] > MyYData[peakIndex - 1] && MyYData[peakIndex] > MyYData[peakIndex + 1])
                        {
                            isRangedPoint = true;
                        }
                        else if (MyYData[peakIndex] <= 0 && MyYData[peakIndex] < MyYData[peakIndex - 1] && MyYData[peakIndex] < MyYData[peakIndex + 1])
                        {
                            isRangedPoint = true;
                        }
                    }

                    if (isRangedPoint)
                    {
                        //All Peak Point  + Positive Peak Point
                        BuildHighestPeak(MyYData[peakIndex], MyXData[peakIndex]);
                    }

                    j++;
                }
                cnt += 1;
            }
        }

        /// <summary>
        /// Runs at the start of every ReadWaveData so that peaks from a previous file do not carry
        /// over into the new lists.
        /// </summary>
        private void ResetHighestPeak()
        {
            m_highestPeakIndex = 0;
            for (int i = 0; i < m_highestPeaksInAllSamplesArray.Count(); i++)
            {
                m_highestPeaksInAllSamplesArray[i] = new PointF(0, 0);
            }

            for (int i = 0; i < m_highestPeaksInPositiveSamplesArray.Count(); i++)
            {
                m_highestPeaksInPositiveSamplesArray[i] = new PointF(0, 0);
            }
        }
    }
}
