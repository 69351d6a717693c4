namespace 工料机汇总
{
    partial class GljGatherFrm
    {
        private RaldaZa.QD2013.消耗量.Actions.GljBandHelper T6QaM0ygEHU;
    }
}
