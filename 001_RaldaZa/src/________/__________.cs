/*
 * Plugin that supplies a new 签证及索赔计价表窗体 form as its control on each GenerateControl call and
 * registers its language resources when constructed.
 */
using System.Windows.Forms; 
using RaldaZa.QD2013; 
 
namespace 签证及索赔计价表 
{ 
    public class 签证及索赔计价表插件: QtFyViewExpansion
    { 
        public override Control GenerateControl() 
        { 
            签证及索赔计价表窗体 签证及索赔计价表窗体 = new 签证及索赔计价表窗体(); 
            return 签证及索赔计价表窗体; 
        } 
 
        public override string GetName() 
        { 
            return "签证及索赔计价表插件"; 
        } 

        public 签证及索赔计价表插件()
        {
            Languages.AddPluginRes(this);
        }
    } 
} 
