using Autodesk.Revit.DB;
using System.Xml.Serialization;

namespace AlbeTia.ElementUtils.StorageClasses
{
    /// <summary>
    /// Интерфейс для десериализуемой кривой
    /// </summary>
    public interface ISerializableCurve
	{

		/// <summary>
		/// Zwraca krzywą utworzoną na podstawie zserializowanych danych
		/// </summary>
		/// <returns></returns>
		Curve GetCurve();



	}
}
