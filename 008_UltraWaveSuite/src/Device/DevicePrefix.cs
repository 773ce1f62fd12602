namespace UltraWave_Suite.Device
{
    /// <summary>The model, as the first three digits of an instrument's equipment number.</summary>
    public enum DevicePrefix
    {
        GARRALIA200_XML = 200,
        GARRALIA200_ES = 201,
        GARRALIA200_XML_Atex = 202,
        GARRALIA200_ES_Atex = 203,
        GARRALIA270 = 270,
        GARRALIA270_ES = 271,
        GARRALIA270_Atex = 272,
        GARRALIA270__ES_Atex = 273,
        GARRALIA340 = 340,
        GARRALIA_LUBExpert = 341
    }
}
