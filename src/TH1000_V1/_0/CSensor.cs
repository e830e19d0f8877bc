/*
 * Holds one sensor's readings as public mutable fields with no logic: current temperature, a time
 * string, max, min, average, a correction value and six earlier temperatures.
 */
namespace TH1000_V1._0
{
    public class CSensor
    {
        public double Temperature;
        public string Time;
        public double TempMax;
        public double TempMin;
        public double TempAvg;
        public double TempCorrection;
        public double TempLast;            //上次温度
        public double TempLastOne;         //上次温度1
        public double TempLastTwo;         //上次温度2
        public double TempLastThree;       //上次温度3
        public double TempLastFour;        //上次温度4
        public double TempLastFive;        //上次温度5
    }
}
