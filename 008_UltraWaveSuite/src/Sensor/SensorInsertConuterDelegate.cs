namespace UltraWave_Suite.Sensor
{
    /// <summary>
    /// Reports how many sensors have been saved so far while the sensor lists are written.
    /// </summary>
    public delegate void SensorInsertConuterDelegate(int counter);
}
