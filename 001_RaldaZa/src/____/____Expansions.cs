/*
 * Exposes one 说明信息 expansion to the host through its expansion factory interface.
 */
namespace 说明信息
{
    public  class 说明信息Expansions : RaldaZa.Framework.Common.IExpansionFactory<RaldaZa.QD2013.IXmViewExpansion> 
    {  
             static readonly  RaldaZa.QD2013.IXmViewExpansion[] _instances =
            {  
                new  说明信息()
            };  
        
             public  RaldaZa.QD2013.IXmViewExpansion[] GetExpansionInstances()
             {  
                 // Returns the same static array on every call, so any edits a caller makes to it
                 // persist.
                 return  _instances;  
             }  
         

    }

 

 

 

 

}
