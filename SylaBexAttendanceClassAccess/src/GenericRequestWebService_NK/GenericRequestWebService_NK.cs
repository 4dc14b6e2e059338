namespace SylaBex.AttendanceClassAccess.GenericRequestWebService_NK {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getKindergartens", WrapperNamespace="http://webservices.nk.gardenworld.productions.example/", IsWrapped=true)]
    public partial class getKindergartens {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.nk.gardenworld.productions.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("arg0", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] arg0;
        
        public getKindergartens() {
        }
        
        public getKindergartens(string[] arg0) {
            this.arg0 = arg0;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GenericRequestWebServiceClient : System.ServiceModel.ClientBase<GenericRequestWebService>, GenericRequestWebService {
        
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
        updateKindergartenInfoResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.updateKindergartenInfo(updateKindergartenInfo1 request) {
            return base.Channel.updateKindergartenInfo(request);
        }
        
        public bool updateKindergartenInfo(string arg0) {
            updateKindergartenInfo1 inValue = new updateKindergartenInfo1();
            inValue.arg0 = arg0;
            updateKindergartenInfoResponse1 retVal = ((GenericRequestWebService)(this)).updateKindergartenInfo(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetParentAppUserPwdResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.ResetParentAppUserPwd(ResetParentAppUserPwd1 request) {
            return base.Channel.ResetParentAppUserPwd(request);
        }
        
        public string ResetParentAppUserPwd(object[] arg0, string arg1) {
            ResetParentAppUserPwd1 inValue = new ResetParentAppUserPwd1();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            ResetParentAppUserPwdResponse1 retVal = ((GenericRequestWebService)(this)).ResetParentAppUserPwd(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        registerCardResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.registerCard(registerCard1 request) {
            return base.Channel.registerCard(request);
        }
        
        public string registerCard(string arg0, int arg1, string[] arg2) {
            registerCard1 inValue = new registerCard1();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            registerCardResponse1 retVal = ((GenericRequestWebService)(this)).registerCard(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkCardResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.checkCard(checkCard1 request) {
            return base.Channel.checkCard(request);
        }
        
        public int checkCard(string arg0) {
            checkCard1 inValue = new checkCard1();
            inValue.arg0 = arg0;
            checkCardResponse1 retVal = ((GenericRequestWebService)(this)).checkCard(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getKindergartensResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.getKindergartens(getKindergartens request) {
            return base.Channel.getKindergartens(request);
        }
        
        public string getKindergartens(string[] arg0) {
            getKindergartens inValue = new getKindergartens();
            inValue.arg0 = arg0;
            getKindergartensResponse1 retVal = ((GenericRequestWebService)(this)).getKindergartens(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        doRequestResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.doRequest(doRequest1 request) {
            return base.Channel.doRequest(request);
        }
        
        public string doRequest(string arg0) {
            doRequest1 inValue = new doRequest1();
            inValue.arg0 = arg0;
            doRequestResponse1 retVal = ((GenericRequestWebService)(this)).doRequest(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateParentAppUserStateResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.UpdateParentAppUserState(UpdateParentAppUserState1 request) {
            return base.Channel.UpdateParentAppUserState(request);
        }
        
        public string UpdateParentAppUserState(string[] arg0, string arg1, string arg2) {
            UpdateParentAppUserState1 inValue = new UpdateParentAppUserState1();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            UpdateParentAppUserStateResponse1 retVal = ((GenericRequestWebService)(this)).UpdateParentAppUserState(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNKInfosResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.getNKInfos(getNKInfos1 request) {
            return base.Channel.getNKInfos(request);
        }
        
        public string getNKInfos(string arg0) {
            getNKInfos1 inValue = new getNKInfos1();
            inValue.arg0 = arg0;
            getNKInfosResponse1 retVal = ((GenericRequestWebService)(this)).getNKInfos(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getKindergartenResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.getKindergarten(getKindergarten1 request) {
            return base.Channel.getKindergarten(request);
        }
        
        public string getKindergarten(string arg0) {
            getKindergarten1 inValue = new getKindergarten1();
            inValue.arg0 = arg0;
            getKindergartenResponse1 retVal = ((GenericRequestWebService)(this)).getKindergarten(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateParentAppUserResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.CreateParentAppUser(CreateParentAppUser1 request) {
            return base.Channel.CreateParentAppUser(request);
        }
        
        public string CreateParentAppUser(string[] arg0, string arg1) {
            CreateParentAppUser1 inValue = new CreateParentAppUser1();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            CreateParentAppUserResponse1 retVal = ((GenericRequestWebService)(this)).CreateParentAppUser(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        registerKindergartenResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.registerKindergarten(registerKindergarten1 request) {
            return base.Channel.registerKindergarten(request);
        }
        
        public string registerKindergarten(string arg0) {
            registerKindergarten1 inValue = new registerKindergarten1();
            inValue.arg0 = arg0;
            registerKindergartenResponse1 retVal = ((GenericRequestWebService)(this)).registerKindergarten(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        registerMachineResponse1 SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebService.registerMachine(registerMachine1 request) {
            return base.Channel.registerMachine(request);
        }
        
        public string registerMachine(string arg0) {
            registerMachine1 inValue = new registerMachine1();
            inValue.arg0 = arg0;
            registerMachineResponse1 retVal = ((GenericRequestWebService)(this)).registerMachine(inValue);
            return retVal.@return;
        }
    }
}
