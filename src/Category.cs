/*
 * Holds one category's id, name, description and its child products, for data binding. Setting a
 * scalar property to a new value raises PropertyChanged with that property's name, so bound views
 * refresh. Products has no setter: it is created on first read and callers fill the returned
 * collection.
 */
using System.ComponentModel;

namespace XamGridWPFReporting
{
    public class Category : INotifyPropertyChanged
    {
        private int categoryID;
        private string categoryName;
        private string description;
        private System.Collections.ObjectModel.ObservableCollection<Product> products;


        public int CategoryID
        {
            get
            {
                return categoryID;
            }
            set
            {
                // Only a differing value is stored and announced, so assigning the same id again
                // raises no event.
                if (categoryID != value)
                {
                    categoryID = value;
                    OnPropertyChanged("CategoryID");
                }
            }
        }

        public string CategoryName
        {
            get
            {
                return categoryName;
            }
            set
            {
                if (categoryName != value)
                {
                    categoryName = value;
                    OnPropertyChanged("CategoryName");
                }
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                if (description != value)
                {
                    description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<Product> Products
        {
            get
            {
                // Created lazily on the first read, so Products never returns null and every
                // reader gets the same instance.
                if (products == null)
                {
                    products = new System.Collections.ObjectModel.ObservableCollection<Product>();
                }
                return products;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null and the call does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
