namespace SylaBex.Attendance.Screen.GenericRequestWebService_NK {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GenericRequestWebServiceClient : System.ServiceModel.ClientBase<SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService>, SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService {
        
        public GenericRequestWebServiceClient() {
        }
        
        public GenericRequestWebServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GenericRequestWebServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GenericRequestWebServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GenericRequestWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.updateKindergartenInfoResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.updateKindergartenInfo(SylaBex.Attendance.Screen.GenericRequestWebService_NK.updateKindergartenInfo1 request) {
            return base.Channel.updateKindergartenInfo(request);
        }
        
        public bool updateKindergartenInfo(string arg0) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.updateKindergartenInfo1 inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.updateKindergartenInfo1();
            inValue.arg0 = arg0;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.updateKindergartenInfoResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).updateKindergartenInfo(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.ResetParentAppUserPwdResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.ResetParentAppUserPwd(SylaBex.Attendance.Screen.GenericRequestWebService_NK.ResetParentAppUserPwd1 request) {
            return base.Channel.ResetParentAppUserPwd(request);
        }
        
        public string ResetParentAppUserPwd(object[] arg0, string arg1) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.ResetParentAppUserPwd1 inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.ResetParentAppUserPwd1();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.ResetParentAppUserPwdResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).ResetParentAppUserPwd(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerCardResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.registerCard(SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerCard1 request) {
            return base.Channel.registerCard(request);
        }
        
        public string registerCard(string arg0, int arg1, string[] arg2) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerCard1 inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerCard1();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerCardResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).registerCard(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.checkCardResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.checkCard(SylaBex.Attendance.Screen.GenericRequestWebService_NK.checkCard1 request) {
            return base.Channel.checkCard(request);
        }
        
        public int checkCard(string arg0) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.checkCard1 inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.checkCard1();
            inValue.arg0 = arg0;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.checkCardResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).checkCard(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.getKindergartensResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.getKindergartens(SylaBex.Attendance.Screen.GenericRequestWebService_NK.getKindergartens request) {
            return base.Channel.getKindergartens(request);
        }
        
        public string getKindergartens(string[] arg0) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.getKindergartens inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.getKindergartens();
            inValue.arg0 = arg0;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.getKindergartensResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).getKindergartens(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.doRequestResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.doRequest(SylaBex.Attendance.Screen.GenericRequestWebService_NK.doRequest1 request) {
            return base.Channel.doRequest(request);
        }
        
        public string doRequest(string arg0) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.doRequest1 inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.doRequest1();
            inValue.arg0 = arg0;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.doRequestResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).doRequest(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.UpdateParentAppUserStateResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.UpdateParentAppUserState(SylaBex.Attendance.Screen.GenericRequestWebService_NK.UpdateParentAppUserState1 request) {
            return base.Channel.UpdateParentAppUserState(request);
        }
        
        public string UpdateParentAppUserState(string[] arg0, string arg1, string arg2) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.UpdateParentAppUserState1 inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.UpdateParentAppUserState1();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.UpdateParentAppUserStateResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).UpdateParentAppUserState(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.getNKInfosResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.getNKInfos(SylaBex.Attendance.Screen.GenericRequestWebService_NK.getNKInfos1 request) {
            return base.Channel.getNKInfos(request);
        }
        
        public string getNKInfos(string arg0) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.getNKInfos1 inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.getNKInfos1();
            inValue.arg0 = arg0;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.getNKInfosResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).getNKInfos(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.getKindergartenResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.getKindergarten(SylaBex.Attendance.Screen.GenericRequestWebService_NK.getKindergarten1 request) {
            return base.Channel.getKindergarten(request);
        }
        
        public string getKindergarten(string arg0) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.getKindergarten1 inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.getKindergarten1();
            inValue.arg0 = arg0;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.getKindergartenResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).getKindergarten(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.CreateParentAppUserResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.CreateParentAppUser(SylaBex.Attendance.Screen.GenericRequestWebService_NK.CreateParentAppUser1 request) {
            return base.Channel.CreateParentAppUser(request);
        }
        
        public string CreateParentAppUser(string[] arg0, string arg1) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.CreateParentAppUser1 inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.CreateParentAppUser1();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.CreateParentAppUserResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).CreateParentAppUser(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerKindergartenResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.registerKindergarten(SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerKindergarten1 request) {
            return base.Channel.registerKindergarten(request);
        }
        
        public string registerKindergarten(string arg0) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerKindergarten1 inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerKindergarten1();
            inValue.arg0 = arg0;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerKindergartenResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).registerKindergarten(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerMachineResponse1 SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService.registerMachine(SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerMachine1 request) {
            return base.Channel.registerMachine(request);
        }
        
        public string registerMachine(string arg0) {
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerMachine1 inValue = new SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerMachine1();
            inValue.arg0 = arg0;
            SylaBex.Attendance.Screen.GenericRequestWebService_NK.registerMachineResponse1 retVal = ((SylaBex.Attendance.Screen.GenericRequestWebService_NK.GenericRequestWebService)(this)).registerMachine(inValue);
            return retVal.@return;
        }
    }
}
