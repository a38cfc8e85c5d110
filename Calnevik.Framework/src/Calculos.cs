/*
 * Computes the great-circle distance between two points with the haversine formula. Every overload
 * funnels into the double version. Degree-minute-second triples are first turned into decimal
 * degrees by Conversiones, decimals are cast to double, and an omitted radius defaults to 6371.
 * The result is in the unit of the radius given.
 */
using System;

namespace Calnevik.Framework
{
public class Calculos
{

    public static decimal CalculaDistanciaDeCoordenadas(int lat1Grado, int lat1Minuto, int lat1Segundo, int long1Grado, int long1Minuto, int long1Segundo, int lat2Grado, int lat2Minuto, int lat2Segundo, int long2Grado, int long2Minuto, int long2Segundo)
    {
        return CalculaDistanciaDeCoordenadas(lat1Grado, lat1Minuto, lat1Segundo, long1Grado, long1Minuto, long1Segundo, lat2Grado, lat2Minuto, lat2Segundo, long2Grado, long2Minuto, long2Segundo, 6371);

        
    }


    /// <summary>
    /// Each coordinate takes its sign from its degrees value only, because that is how the
    /// Conversiones method converts it.
    /// </summary>
    public static decimal CalculaDistanciaDeCoordenadas(int lat1Grado, int lat1Minuto, int lat1Segundo, int long1Grado, int long1Minuto, int long1Segundo, int lat2Grado, int lat2Minuto, int lat2Segundo, int long2Grado, int long2Minuto, int long2Segundo, decimal radioTierra)
    {
        decimal Lat1 = Conversiones.ConvertirGradosMinutosSegundosaDecimales(lat1Grado, lat1Minuto, lat1Segundo);
        decimal Long1 = Conversiones.ConvertirGradosMinutosSegundosaDecimales(long1Grado, long1Minuto, long1Segundo);
        decimal Lat2 = Conversiones.ConvertirGradosMinutosSegundosaDecimales(lat2Grado, lat2Minuto, lat2Segundo);
        decimal Long2 = Conversiones.ConvertirGradosMinutosSegundosaDecimales(long2Grado, long2Minuto, long2Segundo);

        return CalculaDistanciaDeCoordenadas(Lat1, Long1,Lat2, Long2, radioTierra);
        
    }

    
    public static decimal CalculaDistanciaDeCoordenadas(decimal Lat1, decimal Long1, decimal Lat2, decimal Long2)
    {
        return CalculaDistanciaDeCoordenadas(Lat1, Long1, Lat2, Long2, 6371);

    }


    public static decimal CalculaDistanciaDeCoordenadas(decimal Lat1, decimal Long1, decimal Lat2, decimal Long2,decimal radioTierra)
    {
        return CalculaDistanciaDeCoordenadas((double)Lat1, (double)Long1, (double)Lat2, (double)Long2, (double)radioTierra);
        
    }


    public static decimal CalculaDistanciaDeCoordenadas(double Lat1, double Long1, double Lat2, double Long2)
    {
        return CalculaDistanciaDeCoordenadas(Lat1, Long1, Lat2,Long2, 6371);

    }

    /// <summary>
    /// Example: from (0, 0) to (0, 90) in degrees, dLong is π/2 and a is 0.5, so c is π/2, and the
    /// default radius gives about 10007.5. Identical points give a of 0 and a distance of 0.
    /// </summary>
    public static decimal CalculaDistanciaDeCoordenadas(double Lat1, double Long1, double Lat2, double Long2, double radioTierra)
    {
                double Distance = double.MinValue;   
                //                                                             Convert to radians         
                double radioLat1 = Lat1 * 0.017453292519943295;
                // 0.017453292519943295 is π/180. The radian values feed both the differences and
                // the cosines below.
                double radiolong1 = Long1 * 0.017453292519943295; 
                double radioLat2 = Lat2 * 0.017453292519943295;
                double radioLong2 = Long2 * 0.017453292519943295;
 
                double dLong = radioLong2 - radiolong1;
                double dLat = radioLat2 - radioLat1;     
                double a = Math.Pow(Math.Sin(dLat / 2.0), 2.0) + Math.Cos(radioLat1) * Math.Cos(radioLat2) * Math.Pow(Math.Sin(dLong / 2.0), 2.0);     
                // Atan2 of √a and √(1−a) gives half the central angle, and it stays defined when a
                // is at or near 1, as it is for antipodal points.
                double c = 2.0 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1.0 - a));  
                double R = radioTierra;     
                Distance = R * c;
                
                // Convert.ToDecimal throws OverflowException if the distance is NaN or outside the
                // decimal range, which happens with NaN inputs.
                return Convert.ToDecimal(Distance);
        
    }
}
}
