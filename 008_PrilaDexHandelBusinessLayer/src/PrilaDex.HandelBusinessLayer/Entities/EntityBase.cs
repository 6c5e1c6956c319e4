using System.ComponentModel;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    /// <summary>
    /// Klasa bazowa encji: powiadamia o zmianie właściwości.
    /// </summary>
    public abstract class EntityBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
