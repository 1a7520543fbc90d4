/// <summary>
/// Score of each star, one row per level (row 0 is level 1) and one column per star.
/// </summary>
public class ObjetivosNiveles {
    public static int[,] Nivel_Objetivo = new int[8, 3] {
        { 100, 200, 300 },
        { 200, 400, 600 },
        { 300, 600, 900 },
        { 400, 800, 1200 },
        { 500, 1000, 1500 },
        { 600, 1200, 1800 },
        { 700, 1400, 2100 },
        { 800, 1600, 2400 }
    };
}
