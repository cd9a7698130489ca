using System.Xml.Serialization;

namespace uVisonProjectGenerator.PROJ
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Target51Misc
    {

        private ushort memoryModelField;

        private ushort rTOSField;

        private ushort romSizeField;

        private ulong dataHoldField;

        private ulong xDataHoldField;

        private string useOnchipRomField;

        private string useOnchipArithmeticField;

        private string useMultipleDPTRField;

        private string useOnchipXramField;

        private string hadIRAMField;

        private string hadXRAMField;

        private string hadIROMField;

        private string moda2Field;

        private string moddp2Field;

        private string modp2Field;

        private string mod517dpField;

        private string mod517auField;

        private string mode2Field;

        private string useCBField;

        private string useXBField;

        private string useL251Field;

        private string useA251Field;

        private string mx51Field;

        private string modC812Field;

        private string modContField;

        private string lp51Field;

        private string useXBSField;

        private string modDAField;

        private string modAB2Field;

        private string mx51PField;

        private string hadXRAM2Field;

        private string uocXram2Field;

        private string modC2Field;

        private string modH2Field;

        private string mdu_R515Field;

        private string mdu_F120Field;

        private string psocField;

        private string hadIROM2Field;

        private string modSmx2Field;

        private ushort cBanksField;

        private ushort xBanksField;

        private Target51MiscOnChipMemories onChipMemoriesField;

        /// <remarks/>
        public ushort MemoryModel
        {
            get
            {
                return this.memoryModelField;
            }
            set
            {
                this.memoryModelField = value;
            }
        }

        /// <remarks/>
        public ushort RTOS
        {
            get
            {
                return this.rTOSField;
            }
            set
            {
                this.rTOSField = value;
            }
        }

        /// <remarks/>
        public ushort RomSize
        {
            get
            {
                return this.romSizeField;
            }
            set
            {
                this.romSizeField = value;
            }
        }

        /// <remarks/>
        public ulong DataHold
        {
            get
            {
                return this.dataHoldField;
            }
            set
            {
                this.dataHoldField = value;
            }
        }

        /// <remarks/>
        public ulong XDataHold
        {
            get
            {
                return this.xDataHoldField;
            }
            set
            {
                this.xDataHoldField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UseOnchipRom
        {
            get
            {
                return this.useOnchipRomField;
            }
            set
            {
                this.useOnchipRomField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UseOnchipArithmetic
        {
            get
            {
                return this.useOnchipArithmeticField;
            }
            set
            {
                this.useOnchipArithmeticField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UseMultipleDPTR
        {
            get
            {
                return this.useMultipleDPTRField;
            }
            set
            {
                this.useMultipleDPTRField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UseOnchipXram
        {
            get
            {
                return this.useOnchipXramField;
            }
            set
            {
                this.useOnchipXramField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string HadIRAM
        {
            get
            {
                return this.hadIRAMField;
            }
            set
            {
                this.hadIRAMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string HadXRAM
        {
            get
            {
                return this.hadXRAMField;
            }
            set
            {
                this.hadXRAMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string HadIROM
        {
            get
            {
                return this.hadIROMField;
            }
            set
            {
                this.hadIROMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Moda2
        {
            get
            {
                return this.moda2Field;
            }
            set
            {
                this.moda2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Moddp2
        {
            get
            {
                return this.moddp2Field;
            }
            set
            {
                this.moddp2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Modp2
        {
            get
            {
                return this.modp2Field;
            }
            set
            {
                this.modp2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Mod517dp
        {
            get
            {
                return this.mod517dpField;
            }
            set
            {
                this.mod517dpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Mod517au
        {
            get
            {
                return this.mod517auField;
            }
            set
            {
                this.mod517auField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Mode2
        {
            get
            {
                return this.mode2Field;
            }
            set
            {
                this.mode2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string useCB
        {
            get
            {
                return this.useCBField;
            }
            set
            {
                this.useCBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string useXB
        {
            get
            {
                return this.useXBField;
            }
            set
            {
                this.useXBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string useL251
        {
            get
            {
                return this.useL251Field;
            }
            set
            {
                this.useL251Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string useA251
        {
            get
            {
                return this.useA251Field;
            }
            set
            {
                this.useA251Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Mx51
        {
            get
            {
                return this.mx51Field;
            }
            set
            {
                this.mx51Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ModC812
        {
            get
            {
                return this.modC812Field;
            }
            set
            {
                this.modC812Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ModCont
        {
            get
            {
                return this.modContField;
            }
            set
            {
                this.modContField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Lp51
        {
            get
            {
                return this.lp51Field;
            }
            set
            {
                this.lp51Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string useXBS
        {
            get
            {
                return this.useXBSField;
            }
            set
            {
                this.useXBSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ModDA
        {
            get
            {
                return this.modDAField;
            }
            set
            {
                this.modDAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ModAB2
        {
            get
            {
                return this.modAB2Field;
            }
            set
            {
                this.modAB2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Mx51P
        {
            get
            {
                return this.mx51PField;
            }
            set
            {
                this.mx51PField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string hadXRAM2
        {
            get
            {
                return this.hadXRAM2Field;
            }
            set
            {
                this.hadXRAM2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string uocXram2
        {
            get
            {
                return this.uocXram2Field;
            }
            set
            {
                this.uocXram2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ModC2
        {
            get
            {
                return this.modC2Field;
            }
            set
            {
                this.modC2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ModH2
        {
            get
            {
                return this.modH2Field;
            }
            set
            {
                this.modH2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Mdu_R515
        {
            get
            {
                return this.mdu_R515Field;
            }
            set
            {
                this.mdu_R515Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Mdu_F120
        {
            get
            {
                return this.mdu_F120Field;
            }
            set
            {
                this.mdu_F120Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Psoc
        {
            get
            {
                return this.psocField;
            }
            set
            {
                this.psocField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string hadIROM2
        {
            get
            {
                return this.hadIROM2Field;
            }
            set
            {
                this.hadIROM2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ModSmx2
        {
            get
            {
                return this.modSmx2Field;
            }
            set
            {
                this.modSmx2Field = value;
            }
        }

        /// <remarks/>
        public ushort cBanks
        {
            get
            {
                return this.cBanksField;
            }
            set
            {
                this.cBanksField = value;
            }
        }

        /// <remarks/>
        public ushort xBanks
        {
            get
            {
                return this.xBanksField;
            }
            set
            {
                this.xBanksField = value;
            }
        }

        /// <remarks/>
        public Target51MiscOnChipMemories OnChipMemories
        {
            get
            {
                return this.onChipMemoriesField;
            }
            set
            {
                this.onChipMemoriesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Target51MiscOnChipMemories
    {

        private MemoryRange rCBField;

        private MemoryRange rXBField;

        private MemoryRange ocm1Field;

        private MemoryRange ocm2Field;

        private MemoryRange ocm3Field;

        private MemoryRange ocr1Field;

        private MemoryRange ocr2Field;

        private MemoryRange ocr3Field;

        private MemoryRange iROField;

        private MemoryRange iRAField;

        private MemoryRange xRAField;

        private MemoryRange xRA512Field;

        private MemoryRange iROM512Field;

        /// <remarks/>
        public MemoryRange RCB
        {
            get
            {
                return this.rCBField;
            }
            set
            {
                this.rCBField = value;
            }
        }

        /// <remarks/>
        public MemoryRange RXB
        {
            get
            {
                return this.rXBField;
            }
            set
            {
                this.rXBField = value;
            }
        }

        /// <remarks/>
        public MemoryRange Ocm1
        {
            get
            {
                return this.ocm1Field;
            }
            set
            {
                this.ocm1Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange Ocm2
        {
            get
            {
                return this.ocm2Field;
            }
            set
            {
                this.ocm2Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange Ocm3
        {
            get
            {
                return this.ocm3Field;
            }
            set
            {
                this.ocm3Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange Ocr1
        {
            get
            {
                return this.ocr1Field;
            }
            set
            {
                this.ocr1Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange Ocr2
        {
            get
            {
                return this.ocr2Field;
            }
            set
            {
                this.ocr2Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange Ocr3
        {
            get
            {
                return this.ocr3Field;
            }
            set
            {
                this.ocr3Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange IRO
        {
            get
            {
                return this.iROField;
            }
            set
            {
                this.iROField = value;
            }
        }

        /// <remarks/>
        public MemoryRange IRA
        {
            get
            {
                return this.iRAField;
            }
            set
            {
                this.iRAField = value;
            }
        }

        /// <remarks/>
        public MemoryRange XRA
        {
            get
            {
                return this.xRAField;
            }
            set
            {
                this.xRAField = value;
            }
        }

        /// <remarks/>
        public MemoryRange XRA512
        {
            get
            {
                return this.xRA512Field;
            }
            set
            {
                this.xRA512Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange IROM512
        {
            get
            {
                return this.iROM512Field;
            }
            set
            {
                this.iROM512Field = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class C51
    {

        private string registerColoringField;

        private string variablesInOrderField;

        private string integerPromotionField;

        private string uAregsField;

        private string useInterruptVectorField;

        private string fuzzyField;

        private string optimizeField;

        private string warningLevelField;

        private string sizeSpeedField;

        private string objectExtendField;

        private string aCallAJmpField;

        private long interruptVectorAddressField;

        private VariousControlsType variousControlsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RegisterColoring
        {
            get
            {
                return this.registerColoringField;
            }
            set
            {
                this.registerColoringField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string VariablesInOrder
        {
            get
            {
                return this.variablesInOrderField;
            }
            set
            {
                this.variablesInOrderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string IntegerPromotion
        {
            get
            {
                return this.integerPromotionField;
            }
            set
            {
                this.integerPromotionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string uAregs
        {
            get
            {
                return this.uAregsField;
            }
            set
            {
                this.uAregsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UseInterruptVector
        {
            get
            {
                return this.useInterruptVectorField;
            }
            set
            {
                this.useInterruptVectorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Fuzzy
        {
            get
            {
                return this.fuzzyField;
            }
            set
            {
                this.fuzzyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Optimize
        {
            get
            {
                return this.optimizeField;
            }
            set
            {
                this.optimizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string WarningLevel
        {
            get
            {
                return this.warningLevelField;
            }
            set
            {
                this.warningLevelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string SizeSpeed
        {
            get
            {
                return this.sizeSpeedField;
            }
            set
            {
                this.sizeSpeedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ObjectExtend
        {
            get
            {
                return this.objectExtendField;
            }
            set
            {
                this.objectExtendField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ACallAJmp
        {
            get
            {
                return this.aCallAJmpField;
            }
            set
            {
                this.aCallAJmpField = value;
            }
        }

        /// <remarks/>
        public long InterruptVectorAddress
        {
            get
            {
                return this.interruptVectorAddressField;
            }
            set
            {
                this.interruptVectorAddressField = value;
            }
        }

        /// <remarks/>
        public VariousControlsType VariousControls
        {
            get
            {
                return this.variousControlsField;
            }
            set
            {
                this.variousControlsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProjectTargetTargetOptionTargetArm
    {

        private ArmMisc armMiscField;

        private Carm carmField;

        private Aarm aarmField;

        private LDarm lDarmField;

        /// <remarks/>
        public ArmMisc ArmMisc
        {
            get
            {
                return this.armMiscField;
            }
            set
            {
                this.armMiscField = value;
            }
        }

        /// <remarks/>
        public Carm Carm
        {
            get
            {
                return this.carmField;
            }
            set
            {
                this.carmField = value;
            }
        }

        /// <remarks/>
        public Aarm Aarm
        {
            get
            {
                return this.aarmField;
            }
            set
            {
                this.aarmField = value;
            }
        }

        /// <remarks/>
        public LDarm LDarm
        {
            get
            {
                return this.lDarmField;
            }
            set
            {
                this.lDarmField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ArmMisc
    {

        private string asLstField;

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

        private string gCPUTYPField;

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

        private ArmMiscOnChipMemories onChipMemoriesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string asLst
        {
            get
            {
                return this.asLstField;
            }
            set
            {
                this.asLstField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string asHll
        {
            get
            {
                return this.asHllField;
            }
            set
            {
                this.asHllField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string asAsm
        {
            get
            {
                return this.asAsmField;
            }
            set
            {
                this.asAsmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string asMacX
        {
            get
            {
                return this.asMacXField;
            }
            set
            {
                this.asMacXField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string asSyms
        {
            get
            {
                return this.asSymsField;
            }
            set
            {
                this.asSymsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string asFals
        {
            get
            {
                return this.asFalsField;
            }
            set
            {
                this.asFalsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string asDbgD
        {
            get
            {
                return this.asDbgDField;
            }
            set
            {
                this.asDbgDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string asForm
        {
            get
            {
                return this.asFormField;
            }
            set
            {
                this.asFormField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ldLst
        {
            get
            {
                return this.ldLstField;
            }
            set
            {
                this.ldLstField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ldmm
        {
            get
            {
                return this.ldmmField;
            }
            set
            {
                this.ldmmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ldXref
        {
            get
            {
                return this.ldXrefField;
            }
            set
            {
                this.ldXrefField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string BigEnd
        {
            get
            {
                return this.bigEndField;
            }
            set
            {
                this.bigEndField = value;
            }
        }

        /// <remarks/>
        public string GCPUTYP
        {
            get
            {
                return this.gCPUTYPField;
            }
            set
            {
                this.gCPUTYPField = value;
            }
        }

        /// <remarks/>
        public byte mOS
        {
            get
            {
                return this.mOSField;
            }
            set
            {
                this.mOSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string uocRom
        {
            get
            {
                return this.uocRomField;
            }
            set
            {
                this.uocRomField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string uocRam
        {
            get
            {
                return this.uocRamField;
            }
            set
            {
                this.uocRamField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string hadIROM
        {
            get
            {
                return this.hadIROMField;
            }
            set
            {
                this.hadIROMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string hadIRAM
        {
            get
            {
                return this.hadIRAMField;
            }
            set
            {
                this.hadIRAMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string hadXRAM
        {
            get
            {
                return this.hadXRAMField;
            }
            set
            {
                this.hadXRAMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string uocXRam
        {
            get
            {
                return this.uocXRamField;
            }
            set
            {
                this.uocXRamField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RvdsVP
        {
            get
            {
                return this.rvdsVPField;
            }
            set
            {
                this.rvdsVPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string hadIRAM2
        {
            get
            {
                return this.hadIRAM2Field;
            }
            set
            {
                this.hadIRAM2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string hadIROM2
        {
            get
            {
                return this.hadIROM2Field;
            }
            set
            {
                this.hadIROM2Field = value;
            }
        }

        /// <remarks/>
        public ArmMiscOnChipMemories OnChipMemories
        {
            get
            {
                return this.onChipMemoriesField;
            }
            set
            {
                this.onChipMemoriesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ArmMiscOnChipMemories
    {

        private MemoryRange ocm1Field;

        private MemoryRange ocm2Field;

        private MemoryRange ocm3Field;

        private MemoryRange ocm4Field;

        private MemoryRange ocm5Field;

        private MemoryRange ocm6Field;

        private MemoryRange iRAMField;

        private MemoryRange iROMField;

        private MemoryRange xRAMField;

        private MemoryRange iRAM2Field;

        private MemoryRange iROM2Field;

        /// <remarks/>
        public MemoryRange Ocm1
        {
            get
            {
                return this.ocm1Field;
            }
            set
            {
                this.ocm1Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange Ocm2
        {
            get
            {
                return this.ocm2Field;
            }
            set
            {
                this.ocm2Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange Ocm3
        {
            get
            {
                return this.ocm3Field;
            }
            set
            {
                this.ocm3Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange Ocm4
        {
            get
            {
                return this.ocm4Field;
            }
            set
            {
                this.ocm4Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange Ocm5
        {
            get
            {
                return this.ocm5Field;
            }
            set
            {
                this.ocm5Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange Ocm6
        {
            get
            {
                return this.ocm6Field;
            }
            set
            {
                this.ocm6Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange IRAM
        {
            get
            {
                return this.iRAMField;
            }
            set
            {
                this.iRAMField = value;
            }
        }

        /// <remarks/>
        public MemoryRange IROM
        {
            get
            {
                return this.iROMField;
            }
            set
            {
                this.iROMField = value;
            }
        }

        /// <remarks/>
        public MemoryRange XRAM
        {
            get
            {
                return this.xRAMField;
            }
            set
            {
                this.xRAMField = value;
            }
        }

        /// <remarks/>
        public MemoryRange IRAM2
        {
            get
            {
                return this.iRAM2Field;
            }
            set
            {
                this.iRAM2Field = value;
            }
        }

        /// <remarks/>
        public MemoryRange IROM2
        {
            get
            {
                return this.iROM2Field;
            }
            set
            {
                this.iROM2Field = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Carm
    {

        private string arpcsField;

        private string stkchkField;

        private string reentrField;

        private string interwField;

        private string bigendField;

        private string strictField;

        private byte optimField;

        private byte wLevelField;

        private string uThumbField;

        private VariousControlsType variousControlsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string arpcs
        {
            get
            {
                return this.arpcsField;
            }
            set
            {
                this.arpcsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string stkchk
        {
            get
            {
                return this.stkchkField;
            }
            set
            {
                this.stkchkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string reentr
        {
            get
            {
                return this.reentrField;
            }
            set
            {
                this.reentrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string interw
        {
            get
            {
                return this.interwField;
            }
            set
            {
                this.interwField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string bigend
        {
            get
            {
                return this.bigendField;
            }
            set
            {
                this.bigendField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Strict
        {
            get
            {
                return this.strictField;
            }
            set
            {
                this.strictField = value;
            }
        }

        /// <remarks/>
        public byte Optim
        {
            get
            {
                return this.optimField;
            }
            set
            {
                this.optimField = value;
            }
        }

        /// <remarks/>
        public byte wLevel
        {
            get
            {
                return this.wLevelField;
            }
            set
            {
                this.wLevelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string uThumb
        {
            get
            {
                return this.uThumbField;
            }
            set
            {
                this.uThumbField = value;
            }
        }

        /// <remarks/>
        public VariousControlsType VariousControls
        {
            get
            {
                return this.variousControlsField;
            }
            set
            {
                this.variousControlsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Aarm
    {

        private string bBEField;

        private string interwField;

        private VariousControlsType variousControlsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string bBE
        {
            get
            {
                return this.bBEField;
            }
            set
            {
                this.bBEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string interw
        {
            get
            {
                return this.interwField;
            }
            set
            {
                this.interwField = value;
            }
        }

        /// <remarks/>
        public VariousControlsType VariousControls
        {
            get
            {
                return this.variousControlsField;
            }
            set
            {
                this.variousControlsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class LDarm
    {

        private string umfTargField;

        private string enaGarbField;

        private string noStartField;

        private string noStLibField;

        private string uMathLibField;

        private string textAddressRangeField;

        private string dataAddressRangeField;

        private string bSSAddressRangeField;

        private string includeLibsField;

        private string includeDirField;

        private string miscField;

        private string scatterFileField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string umfTarg
        {
            get
            {
                return this.umfTargField;
            }
            set
            {
                this.umfTargField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string enaGarb
        {
            get
            {
                return this.enaGarbField;
            }
            set
            {
                this.enaGarbField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string noStart
        {
            get
            {
                return this.noStartField;
            }
            set
            {
                this.noStartField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string noStLib
        {
            get
            {
                return this.noStLibField;
            }
            set
            {
                this.noStLibField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string uMathLib
        {
            get
            {
                return this.uMathLibField;
            }
            set
            {
                this.uMathLibField = value;
            }
        }

        /// <remarks/>
        public string TextAddressRange
        {
            get
            {
                return this.textAddressRangeField;
            }
            set
            {
                this.textAddressRangeField = value;
            }
        }

        /// <remarks/>
        public string DataAddressRange
        {
            get
            {
                return this.dataAddressRangeField;
            }
            set
            {
                this.dataAddressRangeField = value;
            }
        }

        /// <remarks/>
        public string BSSAddressRange
        {
            get
            {
                return this.bSSAddressRangeField;
            }
            set
            {
                this.bSSAddressRangeField = value;
            }
        }

        /// <remarks/>
        public string IncludeLibs
        {
            get
            {
                return this.includeLibsField;
            }
            set
            {
                this.includeLibsField = value;
            }
        }

        /// <remarks/>
        public string IncludeDir
        {
            get
            {
                return this.includeDirField;
            }
            set
            {
                this.includeDirField = value;
            }
        }

        /// <remarks/>
        public string Misc
        {
            get
            {
                return this.miscField;
            }
            set
            {
                this.miscField = value;
            }
        }

        /// <remarks/>
        public string ScatterFile
        {
            get
            {
                return this.scatterFileField;
            }
            set
            {
                this.scatterFileField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProjectTargetTargetOptionTargetArmAds
    {

        private ArmAdsMisc armAdsMiscField;

        private Cads cadsField;

        private Aads aadsField;

        private LDads lDadsField;

        /// <remarks/>
        public ArmAdsMisc ArmAdsMisc
        {
            get
            {
                return this.armAdsMiscField;
            }
            set
            {
                this.armAdsMiscField = value;
            }
        }

        /// <remarks/>
        public Cads Cads
        {
            get
            {
                return this.cadsField;
            }
            set
            {
                this.cadsField = value;
            }
        }

        /// <remarks/>
        public Aads Aads
        {
            get
            {
                return this.aadsField;
            }
            set
            {
                this.aadsField = value;
            }
        }

        /// <remarks/>
        public LDads LDads
        {
            get
            {
                return this.lDadsField;
            }
            set
            {
                this.lDadsField = value;
            }
        }
    }
}
