namespace GenSurfAlgoParam
{
    /// <summary>
    /// Values are single bits, so types can be combined as flags.
    /// </summary>
    public enum GenSurfaceType
    {
        /// <summary>
        /// 无效算法类型
        /// </summary>
        InvalideType = 0x00,

        /// <summary>
        /// 基于井点生层面
        /// </summary>
        WellTopType = 0x01,

        /// <summary>
        /// 基于点集(散点)生层面
        /// </summary>
        PointsType = 0x02,

        /// <summary>
        /// 基于层面层面
        /// </summary>
        SurfaceType = 0x04,

        /// <summary>
        /// 基于多面体生层面
        /// </summary>
        ConfigUnitType = 0x08,
    };

    public enum KrigingType
    {
        /// <summary>
        /// 普通克里格
        /// </summary>
        Kriging,


        /// <summary>
        /// 简单克里格
        /// </summary>
        SimpleKriging,


        /// <summary>
        /// 泛克里格
        /// </summary>
        UniversalKriging,
    };
    public enum KrigingModelType
    {
        /// <summary>
        /// 高斯模型
        /// </summary>
        ModelGaussian,
        /// <summary>
        /// 指数模型
        /// </summary>
        ModelExponential,
        /// <summary>
        /// 球形模型
        /// </summary>
        ModelSpherical,
    };

    
    /// <summary>
    /// The explicit values are fixed numbers and must stay aligned with whatever reads them as
    /// integers.
    /// </summary>
    public enum CalcFunc
    {
        /// <summary>
        /// 收敛算法
        /// </summary>
        Convergent = 0x00,
        
        /// <summary>
        /// 移动平均算法
        /// </summary>
        Moving_Average = 0x01,
        
        /// <summary>
        /// 低曲率光滑算法
        /// </summary>
        Mini_Curvature = 0x02,
        
        /// <summary>
        /// 窗口扩张向外搜索曲率算法
        /// </summary>
        Cos_Expansion = 0x03,
        
        /// <summary>
        /// 径向反比差值方法
        /// </summary>
        Radius = 0x04,
    };

    /// <summary>
    /// No explicit values, so the order of members sets their numbers.
    /// </summary>
    public enum AdjustArea
    { 
        Global,
        Local,
    }

    /// <summary>
    /// Values 1, 2 and 4 match the power of r in each weight, not a running index.
    /// </summary>
    public enum DataPointWeight
    {
        /// <summary>
        /// 加权反比算子1/r
        /// </summary>
        Inverse_Distance = 0x01,
        
        /// <summary>
        /// 加权反比算子1/r^2
        /// </summary>
        Inverse_Distance_Squared = 0x02,
        
        /// <summary>
        /// 加权反比算子1/r^4
        /// </summary>
        Inverse_Distance_Quadraupled = 0x04
    };
}
