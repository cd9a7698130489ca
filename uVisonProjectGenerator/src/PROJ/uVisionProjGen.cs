namespace uVisonProjectGenerator.PROJ {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ArmAdsMisc {
        
        private string generateListingsField;
        
        private string asHllField;
        
        private string asAsmField;
        
        private string asMacXField;
        
        private string asSymsField;
        
        private string asFalsField;
        
        private string asDbgDField;
        
        private string asFormField;
        
        private string ldLstField;
        
        private string ldmmField;
        
        private string ldXrefField;
        
        private string bigEndField;
        
        private string adsALstField;
        
        private string adsACrfField;
        
        private string adsANopField;
        
        private string adsANotField;
        
        private string adsLLstField;
        
        private string adsLmapField;
        
        private string adsLcgrField;
        
        private string adsLsymField;
        
        private string adsLsziField;
        
        private string adsLtoiField;
        
        private string adsLsunField;
        
        private string adsLvenField;
        
        private string adsLsxfField;
        
        private string rvctClstField;
        
        private string genPPlstField;
        
        private string adsCpuTypeField;
        
        private string rvctDeviceNameField;
        
        private byte mOSField;
        
        private string uocRomField;
        
        private string uocRamField;
        
        private string hadIROMField;
        
        private string hadIRAMField;
        
        private string hadXRAMField;
        
        private string uocXRamField;
        
        private string rvdsVPField;
        
        private string hadIRAM2Field;
        
        private string hadIROM2Field;
        
        private string stupSelField;
        
        private string useUlibField;
        
        private string endSelField;
        
        private string uLtcgField;
        
        private string roSelDField;
        
        private string rwSelDField;
        
        private string codeSelField;
        
        private string optFeedField;
        
        private string noZi1Field;
        
        private string noZi2Field;
        
        private string noZi3Field;
        
        private string noZi4Field;
        
        private string noZi5Field;
        
        private string ro1ChkField;
        
        private string ro2ChkField;
        
        private string ro3ChkField;
        
        private string ir1ChkField;
        
        private string ir2ChkField;
        
        private string ra1ChkField;
        
        private string ra2ChkField;
        
        private string ra3ChkField;
        
        private string im1ChkField;
        
        private string im2ChkField;
        
        private ArmAdsMiscOnChipMemories onChipMemoriesField;
        
        private string rvctStartVectorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string GenerateListings {
            get {
                return this.generateListingsField;
            }
            set {
                this.generateListingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string asHll {
            get {
                return this.asHllField;
            }
            set {
                this.asHllField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string asAsm {
            get {
                return this.asAsmField;
            }
            set {
                this.asAsmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string asMacX {
            get {
                return this.asMacXField;
            }
            set {
                this.asMacXField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string asSyms {
            get {
                return this.asSymsField;
            }
            set {
                this.asSymsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string asFals {
            get {
                return this.asFalsField;
            }
            set {
                this.asFalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string asDbgD {
            get {
                return this.asDbgDField;
            }
            set {
                this.asDbgDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string asForm {
            get {
                return this.asFormField;
            }
            set {
                this.asFormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ldLst {
            get {
                return this.ldLstField;
            }
            set {
                this.ldLstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ldmm {
            get {
                return this.ldmmField;
            }
            set {
                this.ldmmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ldXref {
            get {
                return this.ldXrefField;
            }
            set {
                this.ldXrefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string BigEnd {
            get {
                return this.bigEndField;
            }
            set {
                this.bigEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsALst {
            get {
                return this.adsALstField;
            }
            set {
                this.adsALstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsACrf {
            get {
                return this.adsACrfField;
            }
            set {
                this.adsACrfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsANop {
            get {
                return this.adsANopField;
            }
            set {
                this.adsANopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsANot {
            get {
                return this.adsANotField;
            }
            set {
                this.adsANotField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsLLst {
            get {
                return this.adsLLstField;
            }
            set {
                this.adsLLstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsLmap {
            get {
                return this.adsLmapField;
            }
            set {
                this.adsLmapField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsLcgr {
            get {
                return this.adsLcgrField;
            }
            set {
                this.adsLcgrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsLsym {
            get {
                return this.adsLsymField;
            }
            set {
                this.adsLsymField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsLszi {
            get {
                return this.adsLsziField;
            }
            set {
                this.adsLsziField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsLtoi {
            get {
                return this.adsLtoiField;
            }
            set {
                this.adsLtoiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsLsun {
            get {
                return this.adsLsunField;
            }
            set {
                this.adsLsunField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsLven {
            get {
                return this.adsLvenField;
            }
            set {
                this.adsLvenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AdsLsxf {
            get {
                return this.adsLsxfField;
            }
            set {
                this.adsLsxfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string RvctClst {
            get {
                return this.rvctClstField;
            }
            set {
                this.rvctClstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string GenPPlst {
            get {
                return this.genPPlstField;
            }
            set {
                this.genPPlstField = value;
            }
        }
        
        /// <remarks/>
        public string AdsCpuType {
            get {
                return this.adsCpuTypeField;
            }
            set {
                this.adsCpuTypeField = value;
            }
        }
        
        /// <remarks/>
        public string RvctDeviceName {
            get {
                return this.rvctDeviceNameField;
            }
            set {
                this.rvctDeviceNameField = value;
            }
        }
        
        /// <remarks/>
        public byte mOS {
            get {
                return this.mOSField;
            }
            set {
                this.mOSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uocRom {
            get {
                return this.uocRomField;
            }
            set {
                this.uocRomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uocRam {
            get {
                return this.uocRamField;
            }
            set {
                this.uocRamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string hadIROM {
            get {
                return this.hadIROMField;
            }
            set {
                this.hadIROMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string hadIRAM {
            get {
                return this.hadIRAMField;
            }
            set {
                this.hadIRAMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string hadXRAM {
            get {
                return this.hadXRAMField;
            }
            set {
                this.hadXRAMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uocXRam {
            get {
                return this.uocXRamField;
            }
            set {
                this.uocXRamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string RvdsVP {
            get {
                return this.rvdsVPField;
            }
            set {
                this.rvdsVPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string hadIRAM2 {
            get {
                return this.hadIRAM2Field;
            }
            set {
                this.hadIRAM2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string hadIROM2 {
            get {
                return this.hadIROM2Field;
            }
            set {
                this.hadIROM2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string StupSel {
            get {
                return this.stupSelField;
            }
            set {
                this.stupSelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string useUlib {
            get {
                return this.useUlibField;
            }
            set {
                this.useUlibField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string EndSel {
            get {
                return this.endSelField;
            }
            set {
                this.endSelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uLtcg {
            get {
                return this.uLtcgField;
            }
            set {
                this.uLtcgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string RoSelD {
            get {
                return this.roSelDField;
            }
            set {
                this.roSelDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string RwSelD {
            get {
                return this.rwSelDField;
            }
            set {
                this.rwSelDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CodeSel {
            get {
                return this.codeSelField;
            }
            set {
                this.codeSelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string OptFeed {
            get {
                return this.optFeedField;
            }
            set {
                this.optFeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NoZi1 {
            get {
                return this.noZi1Field;
            }
            set {
                this.noZi1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NoZi2 {
            get {
                return this.noZi2Field;
            }
            set {
                this.noZi2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NoZi3 {
            get {
                return this.noZi3Field;
            }
            set {
                this.noZi3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NoZi4 {
            get {
                return this.noZi4Field;
            }
            set {
                this.noZi4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NoZi5 {
            get {
                return this.noZi5Field;
            }
            set {
                this.noZi5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Ro1Chk {
            get {
                return this.ro1ChkField;
            }
            set {
                this.ro1ChkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Ro2Chk {
            get {
                return this.ro2ChkField;
            }
            set {
                this.ro2ChkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Ro3Chk {
            get {
                return this.ro3ChkField;
            }
            set {
                this.ro3ChkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Ir1Chk {
            get {
                return this.ir1ChkField;
            }
            set {
                this.ir1ChkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Ir2Chk {
            get {
                return this.ir2ChkField;
            }
            set {
                this.ir2ChkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Ra1Chk {
            get {
                return this.ra1ChkField;
            }
            set {
                this.ra1ChkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Ra2Chk {
            get {
                return this.ra2ChkField;
            }
            set {
                this.ra2ChkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Ra3Chk {
            get {
                return this.ra3ChkField;
            }
            set {
                this.ra3ChkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Im1Chk {
            get {
                return this.im1ChkField;
            }
            set {
                this.im1ChkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Im2Chk {
            get {
                return this.im2ChkField;
            }
            set {
                this.im2ChkField = value;
            }
        }
        
        /// <remarks/>
        public ArmAdsMiscOnChipMemories OnChipMemories {
            get {
                return this.onChipMemoriesField;
            }
            set {
                this.onChipMemoriesField = value;
            }
        }
        
        /// <remarks/>
        public string RvctStartVector {
            get {
                return this.rvctStartVectorField;
            }
            set {
                this.rvctStartVectorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ArmAdsMiscOnChipMemories {
        
        private MemoryRange ocm1Field;
        
        private MemoryRange ocm2Field;
        
        private MemoryRange ocm3Field;
        
        private MemoryRange ocm4Field;
        
        private MemoryRange ocm5Field;
        
        private MemoryRange ocm6Field;
        
        private MemoryRange iRAMField;
        
        private MemoryRange iROMField;
        
        private MemoryRange xRAMField;
        
        private MemoryRange oCR_RVCT1Field;
        
        private MemoryRange oCR_RVCT2Field;
        
        private MemoryRange oCR_RVCT3Field;
        
        private MemoryRange oCR_RVCT4Field;
        
        private MemoryRange oCR_RVCT5Field;
        
        private MemoryRange oCR_RVCT6Field;
        
        private MemoryRange oCR_RVCT7Field;
        
        private MemoryRange oCR_RVCT8Field;
        
        private MemoryRange oCR_RVCT9Field;
        
        private MemoryRange oCR_RVCT10Field;
        
        /// <remarks/>
        public MemoryRange Ocm1 {
            get {
                return this.ocm1Field;
            }
            set {
                this.ocm1Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm2 {
            get {
                return this.ocm2Field;
            }
            set {
                this.ocm2Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm3 {
            get {
                return this.ocm3Field;
            }
            set {
                this.ocm3Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm4 {
            get {
                return this.ocm4Field;
            }
            set {
                this.ocm4Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm5 {
            get {
                return this.ocm5Field;
            }
            set {
                this.ocm5Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm6 {
            get {
                return this.ocm6Field;
            }
            set {
                this.ocm6Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange IRAM {
            get {
                return this.iRAMField;
            }
            set {
                this.iRAMField = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange IROM {
            get {
                return this.iROMField;
            }
            set {
                this.iROMField = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange XRAM {
            get {
                return this.xRAMField;
            }
            set {
                this.xRAMField = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange OCR_RVCT1 {
            get {
                return this.oCR_RVCT1Field;
            }
            set {
                this.oCR_RVCT1Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange OCR_RVCT2 {
            get {
                return this.oCR_RVCT2Field;
            }
            set {
                this.oCR_RVCT2Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange OCR_RVCT3 {
            get {
                return this.oCR_RVCT3Field;
            }
            set {
                this.oCR_RVCT3Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange OCR_RVCT4 {
            get {
                return this.oCR_RVCT4Field;
            }
            set {
                this.oCR_RVCT4Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange OCR_RVCT5 {
            get {
                return this.oCR_RVCT5Field;
            }
            set {
                this.oCR_RVCT5Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange OCR_RVCT6 {
            get {
                return this.oCR_RVCT6Field;
            }
            set {
                this.oCR_RVCT6Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange OCR_RVCT7 {
            get {
                return this.oCR_RVCT7Field;
            }
            set {
                this.oCR_RVCT7Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange OCR_RVCT8 {
            get {
                return this.oCR_RVCT8Field;
            }
            set {
                this.oCR_RVCT8Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange OCR_RVCT9 {
            get {
                return this.oCR_RVCT9Field;
            }
            set {
                this.oCR_RVCT9Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange OCR_RVCT10 {
            get {
                return this.oCR_RVCT10Field;
            }
            set {
                this.oCR_RVCT10Field = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Cads {
        
        private string interwField;
        
        private string optimField;
        
        private string oTimeField;
        
        private string splitLSField;
        
        private string oneElfSField;
        
        private string strictField;
        
        private string enumIntField;
        
        private string plainChField;
        
        private string ropiField;
        
        private string rwpiField;
        
        private string wLevelField;
        
        private string uThumbField;
        
        private VariousControlsType variousControlsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string interw {
            get {
                return this.interwField;
            }
            set {
                this.interwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Optim {
            get {
                return this.optimField;
            }
            set {
                this.optimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string oTime {
            get {
                return this.oTimeField;
            }
            set {
                this.oTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string SplitLS {
            get {
                return this.splitLSField;
            }
            set {
                this.splitLSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string OneElfS {
            get {
                return this.oneElfSField;
            }
            set {
                this.oneElfSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Strict {
            get {
                return this.strictField;
            }
            set {
                this.strictField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string EnumInt {
            get {
                return this.enumIntField;
            }
            set {
                this.enumIntField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PlainCh {
            get {
                return this.plainChField;
            }
            set {
                this.plainChField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Ropi {
            get {
                return this.ropiField;
            }
            set {
                this.ropiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Rwpi {
            get {
                return this.rwpiField;
            }
            set {
                this.rwpiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string wLevel {
            get {
                return this.wLevelField;
            }
            set {
                this.wLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uThumb {
            get {
                return this.uThumbField;
            }
            set {
                this.uThumbField = value;
            }
        }
        
        /// <remarks/>
        public VariousControlsType VariousControls {
            get {
                return this.variousControlsField;
            }
            set {
                this.variousControlsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Aads {
        
        private string interwField;
        
        private string ropiField;
        
        private string rwpiField;
        
        private string thumbField;
        
        private string splitLSField;
        
        private string swStkChkField;
        
        private string noWarnField;
        
        private VariousControlsType variousControlsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string interw {
            get {
                return this.interwField;
            }
            set {
                this.interwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Ropi {
            get {
                return this.ropiField;
            }
            set {
                this.ropiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Rwpi {
            get {
                return this.rwpiField;
            }
            set {
                this.rwpiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string thumb {
            get {
                return this.thumbField;
            }
            set {
                this.thumbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string SplitLS {
            get {
                return this.splitLSField;
            }
            set {
                this.splitLSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string SwStkChk {
            get {
                return this.swStkChkField;
            }
            set {
                this.swStkChkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NoWarn {
            get {
                return this.noWarnField;
            }
            set {
                this.noWarnField = value;
            }
        }
        
        /// <remarks/>
        public VariousControlsType VariousControls {
            get {
                return this.variousControlsField;
            }
            set {
                this.variousControlsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class LDads {
        
        private string umfTargField;
        
        private string ropiField;
        
        private string rwpiField;
        
        private string noStLibField;
        
        private string repFailField;
        
        private string useFileField;
        
        private string textAddressRangeField;
        
        private string dataAddressRangeField;
        
        private string scatterFileField;
        
        private string includeLibsField;
        
        private string includeLibsPathField;
        
        private string miscField;
        
        private string linkerInputFileField;
        
        private string disabledWarningsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string umfTarg {
            get {
                return this.umfTargField;
            }
            set {
                this.umfTargField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Ropi {
            get {
                return this.ropiField;
            }
            set {
                this.ropiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Rwpi {
            get {
                return this.rwpiField;
            }
            set {
                this.rwpiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string noStLib {
            get {
                return this.noStLibField;
            }
            set {
                this.noStLibField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string RepFail {
            get {
                return this.repFailField;
            }
            set {
                this.repFailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string useFile {
            get {
                return this.useFileField;
            }
            set {
                this.useFileField = value;
            }
        }
        
        /// <remarks/>
        public string TextAddressRange {
            get {
                return this.textAddressRangeField;
            }
            set {
                this.textAddressRangeField = value;
            }
        }
        
        /// <remarks/>
        public string DataAddressRange {
            get {
                return this.dataAddressRangeField;
            }
            set {
                this.dataAddressRangeField = value;
            }
        }
        
        /// <remarks/>
        public string ScatterFile {
            get {
                return this.scatterFileField;
            }
            set {
                this.scatterFileField = value;
            }
        }
        
        /// <remarks/>
        public string IncludeLibs {
            get {
                return this.includeLibsField;
            }
            set {
                this.includeLibsField = value;
            }
        }
        
        /// <remarks/>
        public string IncludeLibsPath {
            get {
                return this.includeLibsPathField;
            }
            set {
                this.includeLibsPathField = value;
            }
        }
        
        /// <remarks/>
        public string Misc {
            get {
                return this.miscField;
            }
            set {
                this.miscField = value;
            }
        }
        
        /// <remarks/>
        public string LinkerInputFile {
            get {
                return this.linkerInputFileField;
            }
            set {
                this.linkerInputFileField = value;
            }
        }
        
        /// <remarks/>
        public string DisabledWarnings {
            get {
                return this.disabledWarningsField;
            }
            set {
                this.disabledWarningsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjectTargetGroup {
        
        private string groupNameField;
        
        private ProjectTargetGroupGroupOption groupOptionField;
        
        private ProjectTargetGroupFile[] filesField;
        
        /// <remarks/>
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        /// <remarks/>
        public ProjectTargetGroupGroupOption GroupOption {
            get {
                return this.groupOptionField;
            }
            set {
                this.groupOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("File", IsNullable=false)]
        public ProjectTargetGroupFile[] Files {
            get {
                return this.filesField;
            }
            set {
                this.filesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjectTargetGroupGroupOption {
        
        private CommonProperty commonPropertyField;

        private object itemField;

        /// <remarks/>
        public CommonProperty CommonProperty {
            get {
                return this.commonPropertyField;
            }
            set {
                this.commonPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Group51", typeof(ProjectTargetGroupGroupOptionGroup51))]
        [System.Xml.Serialization.XmlElementAttribute("Group166", typeof(ProjectTargetGroupGroupOptionGroup166))]
        [System.Xml.Serialization.XmlElementAttribute("GroupArm", typeof(ProjectTargetGroupGroupOptionGroupArm))]
        [System.Xml.Serialization.XmlElementAttribute("GroupArmAds", typeof(ProjectTargetGroupGroupOptionGroupArmAds))]
        [System.Xml.Serialization.XmlElementAttribute("Group251", typeof(ProjectTargetGroupGroupOptionGroup251))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjectTargetGroupGroupOptionGroup166 {
        
        private C166 c166Field;
        
        private Ec166 ec166Field;
        
        private A166 a166Field;
        
        /// <remarks/>
        public C166 C166 {
            get {
                return this.c166Field;
            }
            set {
                this.c166Field = value;
            }
        }
        
        /// <remarks/>
        public Ec166 Ec166 {
            get {
                return this.ec166Field;
            }
            set {
                this.ec166Field = value;
            }
        }
        
        /// <remarks/>
        public A166 A166 {
            get {
                return this.a166Field;
            }
            set {
                this.a166Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjectTargetGroupGroupOptionGroup251 {
        
        private C251 c251Field;
        
        private Ax51 ax51Field;
        
        /// <remarks/>
        public C251 C251 {
            get {
                return this.c251Field;
            }
            set {
                this.c251Field = value;
            }
        }
        
        /// <remarks/>
        public Ax51 Ax51 {
            get {
                return this.ax51Field;
            }
            set {
                this.ax51Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjectTargetGroupGroupOptionGroup51 {
        
        private object itemField;
        
        private Ax51 ax51Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("C251", typeof(C251))]
        [System.Xml.Serialization.XmlElementAttribute("C51", typeof(C51))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public Ax51 Ax51 {
            get {
                return this.ax51Field;
            }
            set {
                this.ax51Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjectTargetGroupGroupOptionGroupArm {
        
        private Carm carmField;
        
        private Aarm aarmField;
        
        /// <remarks/>
        public Carm Carm {
            get {
                return this.carmField;
            }
            set {
                this.carmField = value;
            }
        }
        
        /// <remarks/>
        public Aarm Aarm {
            get {
                return this.aarmField;
            }
            set {
                this.aarmField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjectTargetGroupGroupOptionGroupArmAds {
        
        private Cads cadsField;
        
        private Aads aadsField;
        
        /// <remarks/>
        public Cads Cads {
            get {
                return this.cadsField;
            }
            set {
                this.cadsField = value;
            }
        }
        
        /// <remarks/>
        public Aads Aads {
            get {
                return this.aadsField;
            }
            set {
                this.aadsField = value;
            }
        }
    }
}
