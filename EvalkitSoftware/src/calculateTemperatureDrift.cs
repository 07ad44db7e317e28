/*
 * Fits a cubic in one input to four points. Each static row holds x, x² and x³, and Fit.MultiDim
 * with an intercept returns four coefficients, intercept first. updateRoomTemperature replaces the
 * third point, and because the rows are static, every instance sees that change.
 */
using System.Windows.Forms;
using System;
using System.Windows.Forms.DataVisualization.Charting;

using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.LinearRegression;

using FTDIDeviceModule;
using SensorModule;
using EvalkitSoftware.View.Dialogs;
using HelperLibrary;

namespace EvalkitSoftware
{
    public class calculateTemperatureDrift
    {
        public calculateTemperatureDrift()
        {
        }

        public void updateRoomTemperature(ushort RTData)
        {
            xdata3[0] = RTData;
            xdata3[1] = Math.Pow(RTData, 2);
            xdata3[2] = Math.Pow(RTData, 3);
        }

        public double[] getParameters(double[] yData)
        {
            // yData needs one value per row, four in row order. With four points and four unknowns
            // the fit reduces to an exact solve.
            return Fit.MultiDim(new[] { xdata1, xdata2, xdata3, xdata4}, yData, true);
        }

        private static double[] xdata1 = new double[] { 3408, Math.Pow(3408, 2), Math.Pow(3408, 3) };
        private static double[] xdata2 = new double[] { 2608, Math.Pow(2608, 2), Math.Pow(2608, 3) };
        private static double[] xdata3 = new double[] { 1408, Math.Pow(1408, 2), Math.Pow(1408, 3) };
        private static double[] xdata4 = new double[] { 368, Math.Pow(368, 2), Math.Pow(368, 3) };
        private static double[] ydataVal = new double[] { 213.14, 276.96, 398, 522.34 };
    }
}
