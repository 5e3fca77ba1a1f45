/*
 * Declares a callback type whose handlers receive a sender object and a DataTable.
 */
namespace fs10_kliens.HallgatoiAdatok
{
    using System.Data;

    public delegate void SubFormBezarasEsemenyKezelo(object sender, DataTable dt);
}
