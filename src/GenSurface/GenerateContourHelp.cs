/*
 * Traces contour lines through a grid of kriged points: the point array is wrapped as a
 * SurfaceGrid, contoured with the given parameters, and every traced line is copied into a new
 * list for the caller.
 */
using System.Collections.Generic;
using GeostatisticalServices.Geometry;
using GeostatisticalServices.Contour;
using GeostatisticalServices.Service;
using GeostatisticalServices.Interpolation;
using GenSurfAlgoParam;

namespace GenSurface
{
    class GenerateContourHelp
    {

        public static bool CreateContourLines(ref List<Line> lines, ref Kpoint[,] data, ContourParamters contourPara)
        {
            SurfaceGrid gridData = new SurfaceGrid(data);
            ContourLine contourLine = new ContourLine(gridData, contourPara);
            // When no lines are traced it returns false, and the caller's list is left as it was.
            if (contourLine.LineCount == 0)
            {
                return false;
            }
            lines = new List<Line>(contourLine.LineCount);
            for (int i = 0; i < contourLine.LineCount; i++)
            {
                lines.Add(contourLine[i]);
            }
            return true;
        }
    }
}
