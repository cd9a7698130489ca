using ZWaveZniffer.ViewModels;

namespace ZWaveZnifferUI.DatagramView.ViewModels
{
    public class DatagramTransportViewModel
    {
        public MainViewModel VM { get; private set; }
        public TaskCommand CommandRun { get; private set; }

        public void Init(MainViewModel vm)
        {
            VM = vm;
            CommandRun = new TaskCommand(parameter => { });
        }
    }
}
