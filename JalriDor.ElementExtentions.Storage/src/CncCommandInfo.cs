/*
 * Holds a CNC command reference with its code, DimensionFromStartEnd, length and tolerance, and
 * raises PropertyChanged with the property name whenever any of the five values is set through its
 * property.
 */
using System.ComponentModel;

namespace JalriDor.ElementExtentions.StorageClasses.CNC.DataClasses
{
    public class CncCommandInfo : INotifyPropertyChanged
    {
        public CncCommandInfo()
        {

        }

        /// <summary>
        /// Assigns the backing fields directly, so constructing an instance raises no
        /// PropertyChanged events.
        /// </summary>
        public CncCommandInfo(CncCommand command, string commandCode, double dimensionFromStartEnd, double commandLength, 
            double commandTolerance )
        {
            this.command = command;
            this.commandCode = commandCode;
            this.dimensionFromStartEnd = dimensionFromStartEnd;
            this.commandLength = commandLength;
            this.commandTolerance = commandTolerance;
        }

        /// <summary>
        /// The parameterless constructor keeps these defaults: a null command and zero for each
        /// number.
        /// </summary>
        private CncCommand command = null;
        private double commandLength = 0;
        private double dimensionFromStartEnd = 0;
        private double commandTolerance = 0;
        private string commandCode = "";


        public CncCommand Command
        {
            get { return this.command; }
            // Setters do not compare with the old value, so assigning an equal value still raises
            // the event.
            set { this.command = value; OnPropertyChanged("Command"); }
        }

        public string CommandCode
        {
            get { return this.commandCode; }
            set { this.commandCode = value; OnPropertyChanged("CommandCode"); }    
        }

        public double DimensionFromStartEnd
        {
            get { return this.dimensionFromStartEnd; }
            set { this.dimensionFromStartEnd = value; OnPropertyChanged("DimensionFromStartEnd"); }
        }

        public double CommandTolerance
        {
            get { return this.commandTolerance; }
            set { this.commandTolerance = value; OnPropertyChanged("CommandTolerance"); }
        }
        public double CommandLength
        {
            get { return this.commandLength; }
            set { this.commandLength = value; OnPropertyChanged("CommandLength"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call skips raising when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
