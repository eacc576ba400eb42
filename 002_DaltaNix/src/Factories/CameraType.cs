namespace DaltaNix.Factories
{
    /// <summary>
    /// The camera kinds CameraFactory builds; None is a station without a camera.
    /// </summary>
    [Factory(typeof(CameraFactory))]
    public enum CameraType
    {
        None,
        BelriTro,
        SenTech_GigE,
        Lucid_Vision,
        IDS_Imaging,
        StaticImage
    }
}
